namespace TalreTo
{
    /// <summary>
    /// Bitiş sayfası. Sihirbaz bu sayfada İleri'ye (Bitir) basılınca kapanır.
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
