using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Başlangıç ve bitiş tarihi seçilen pencere.
    /// </summary>
    public partial class TarihSecimcs : Form
    {
        public TarihSecimcs()
        {
            InitializeComponent();
        }
    }
}
