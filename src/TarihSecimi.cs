using System.Windows.Forms;

namespace TalreTo
{
    /// <summary>
    /// Dialog for picking a start and an end date.
    /// </summary>
    public partial class TarihSecimi : Form
    {
        public TarihSecimi()
        {
            InitializeComponent();
        }
    }
}
