/*
 * Empty user control: setup only creates its component container and sets font-based scaling, and
 * Dispose releases that container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalreTo.SetupPages.AktarimPage
{
    public class UserControl1 : UserControl
    {
        private IContainer components = null;
        public UserControl1()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
