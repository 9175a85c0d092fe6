/*
 * A tools window that keeps its tabs hidden behind a password panel until a correct entry shows
 * them and sets SetupVariables.Yonetici. The Tebeos tab holds two connection strings, each edited
 * through ConnectionForm when its box is clicked. It also holds a button that reruns the
 * TebeosAktar held-item step between those two databases. The other tabs have no controls.
 */
using TalreTo.SetupPages;
using TalreTo.SetupPages.AktarimPage;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TalreTo
{
    public class ToolsForm : Form
    {
        public ToolsForm()
        {
            InitializeComponent();
        }
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TextBox txtSelravik;
        private TextBox txtTebeos;
        private Label label3;
        private Label label2;
        private Button btnEmanetDuzelt;
        /// <summary>
        /// Both connection boxes share this handler. The clicked box's text seeds the dialog and is
        /// replaced only when the dialog returns OK, so cancelling keeps the old string.
        /// </summary>
        private void txtBaglanti_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            ConnectionForm cf = new ConnectionForm();
            cf.ConnectionString = txt.Text;
            if (cf.ShowDialog() == DialogResult.OK)
            {
                txt.Text = cf.ConnectionString;
            }
            cf.Dispose();
        }
        
        /// <summary>
        /// The entry is compared with a value built from the current day of the month, so the
        /// accepted text changes daily. A wrong entry does nothing and the tabs stay hidden.
        /// </summary>
        private void btnYoneticiGir_Click(object sender, EventArgs e)
        {

            if (txtSifre.Text == "beos" + (DateTime.Now.Day * 2).ToString())
            {
                tabControl1.Visible = true;
                SetupVariables.Yonetici = true;
            
            }
        }

        private void btnEmanetDuzelt_Click(object sender, EventArgs e)
        {

            
            // Both connections are built from the boxes' current text, including any change made
            // through the click dialog.
            SqlConnection conSelravik = new SqlConnection(txtSelravik.Text);
            SqlConnection conTebeos = new SqlConnection(txtTebeos.Text);
            // The Tebeos transfer's held-item step, on this thread, its counts in this tab's labels.
            TebeosAktar tebeos = new TebeosAktar();
            // The product-barcode index is read from the Selravik connection first and passed in
            // together with a new AList built with "MusteriMerkezId".
            tebeos.EmanetleriAl(conTebeos, conSelravik, tebeos.UrunBarkodIndeksi(conSelravik), new AList<Musteri, int>("MusteriMerkezId"), lblTBSayi, lblTBToplam);
        }

        private TabPage tabPage4;
        private Panel pnlParola;
        private Button btnYoneticiGir;
        private Label label1;
        private TextBox txtSifre;
        private Label lblTBToplam;
        private Label lblTBSayi;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            pnlParola = new Panel();
            txtSifre = new TextBox();
            label1 = new Label();
            btnYoneticiGir = new Button();
            btnEmanetDuzelt = new Button();
            label2 = new Label();
            label3 = new Label();
            txtTebeos = new TextBox();
            txtSelravik = new TextBox();
            lblTBToplam = new Label();
            lblTBSayi = new Label();
            tabControl1.SuspendLayout();
            tabPage3.SuspendLayout();
            pnlParola.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(908, 646);
            tabControl1.TabIndex = 0;
            tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            tabPage1.Location = new Point(4, 31);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(708, 504);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Genel";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Location = new Point(4, 31);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(708, 504);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Eczanem";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(lblTBToplam);
            tabPage3.Controls.Add(lblTBSayi);
            tabPage3.Controls.Add(txtSelravik);
            tabPage3.Controls.Add(txtTebeos);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(label2);
            tabPage3.Controls.Add(btnEmanetDuzelt);
            tabPage3.Location = new Point(4, 31);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(900, 611);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Tebeos";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            tabPage4.Location = new Point(4, 31);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(900, 611);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Farmakom";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnlParola
            // 
            pnlParola.Controls.Add(btnYoneticiGir);
            pnlParola.Controls.Add(label1);
            pnlParola.Controls.Add(txtSifre);
            pnlParola.Location = new Point(273, 198);
            pnlParola.Name = "pnlParola";
            pnlParola.Size = new Size(358, 203);
            pnlParola.TabIndex = 0;
            // 
            // txtSifre
            // 
            txtSifre.Location = new Point(96, 80);
            txtSifre.Name = "txtSifre";
            txtSifre.Size = new Size(180, 27);
            txtSifre.TabIndex = 0;
            txtSifre.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(92, 55);
            label1.Name = "label1";
            label1.Size = new Size(184, 22);
            label1.TabIndex = 1;
            label1.Text = "Yönetici Şifresi Giriniz";
            // 
            // btnYoneticiGir
            // 
            btnYoneticiGir.Location = new Point(96, 113);
            btnYoneticiGir.Name = "btnYoneticiGir";
            btnYoneticiGir.Size = new Size(180, 35);
            btnYoneticiGir.TabIndex = 2;
            btnYoneticiGir.Text = "Giriş";
            btnYoneticiGir.UseVisualStyleBackColor = true;
            btnYoneticiGir.Click += btnYoneticiGir_Click;
            // 
            // btnEmanetDuzelt
            // 
            btnEmanetDuzelt.BackColor = Color.White;
            btnEmanetDuzelt.Location = new Point(12, 63);
            btnEmanetDuzelt.Name = "btnEmanetDuzelt";
            btnEmanetDuzelt.Size = new Size(108, 54);
            btnEmanetDuzelt.TabIndex = 0;
            btnEmanetDuzelt.Text = "Emanetleri Yeniden Al";
            btnEmanetDuzelt.UseVisualStyleBackColor = false;
            btnEmanetDuzelt.Click += btnEmanetDuzelt_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(8, 6);
            label2.Name = "label2";
            label2.Size = new Size(71, 22);
            label2.TabIndex = 1;
            label2.Text = "Tebeos";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 32);
            label3.Name = "label3";
            label3.Size = new Size(70, 22);
            label3.TabIndex = 1;
            label3.Text = "Selravik";
            // 
            // txtTebeos
            // 
            txtTebeos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTebeos.ForeColor = SystemColors.HotTrack;
            txtTebeos.Location = new Point(85, 3);
            txtTebeos.Name = "txtTebeos";
            txtTebeos.Size = new Size(815, 27);
            txtTebeos.TabIndex = 2;
            txtTebeos.Text = "Server=.\\BOTANIKSQL;Database=Tebeos;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200\r\n\r\n";
            txtTebeos.MouseClick += txtBaglanti_MouseClick;
            // 
            // txtSelravik
            // 
            txtSelravik.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSelravik.ForeColor = SystemColors.HotTrack;
            txtSelravik.Location = new Point(85, 30);
            txtSelravik.Name = "txtSelravik";
            txtSelravik.Size = new Size(815, 27);
            txtSelravik.TabIndex = 2;
            txtSelravik.Text = "Server=.\\BOTANIKSQL;Database=eczane;Integrated Security=true;Min Pool Size = 0;Max Pool Size=200\r\n\r\n";
            txtSelravik.MouseClick += txtBaglanti_MouseClick;
            // 
            // lblTBToplam
            // 
            lblTBToplam.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblTBToplam.ForeColor = SystemColors.HotTrack;
            lblTBToplam.Location = new Point(12, 516);
            lblTBToplam.Name = "lblTBToplam";
            lblTBToplam.Size = new Size(232, 39);
            lblTBToplam.TabIndex = 25;
            lblTBToplam.Text = "0";
            lblTBToplam.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTBSayi
            // 
            lblTBSayi.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblTBSayi.ForeColor = SystemColors.HotTrack;
            lblTBSayi.Location = new Point(12, 561);
            lblTBSayi.Name = "lblTBSayi";
            lblTBSayi.Size = new Size(232, 40);
            lblTBSayi.TabIndex = 26;
            lblTBSayi.Text = "0";
            lblTBSayi.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolsForm
            // 
            AutoScaleDimensions = new SizeF(10F, 22F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(908, 646);
            Controls.Add(tabControl1);
            Controls.Add(pnlParola);
            Font = new Font("Microsoft Sans Serif", 13.25F);
            ForeColor = SystemColors.HotTrack;
            Margin = new Padding(5, 5, 5, 5);
            Name = "ToolsForm";
            Text = "ToolsForm";
            tabControl1.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            pnlParola.ResumeLayout(false);
            pnlParola.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
