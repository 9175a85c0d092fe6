namespace TalreTo
{
    /// <summary>
    /// End page. The wizard closes when Next (Bitir) is pressed on this page.
    /// </summary>
    public partial class Son : MyUserControl, ISetupPage
    {
        public Son()
        {
            InitializeComponent();
        }

        public void Calistir()
        {
        }

        public bool Next()
        {
            return true;
        }

        public bool Previous()
        {
            return true;
        }
    }
}
