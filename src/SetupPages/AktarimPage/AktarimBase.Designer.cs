using System.Windows.Forms;

namespace TalreTo.SetupPages.AktarimPage 
{
    public partial class AktarimBase : UserControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        this.chkTemizle = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.lblAlinan = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.txtAlinanConnection = new System.Windows.Forms.TextBox();
        this.txtSelravikConnection = new System.Windows.Forms.TextBox();
        this.lblToplam = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
        this.lblSayi = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
        this.lblZaman = new System.Windows.Forms.Label();
        this.chkHastalarKalsin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.btnAktar = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimButton();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.chkVeritabaniSifirlansin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkKendimiAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkHastalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkBorclariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkStoklariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkDoktorAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkDepolariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkEczaneleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.chkEmanetleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkReceteKarekodBagla = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkFaturalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.chkEldenIlaclari = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkEldenleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkReceteIlaclariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.chkReceteleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
        this.groupBox3.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // chkTemizle
        // 
        this.chkTemizle.AutoSize = true;
        this.chkTemizle.Checked = true;
        this.chkTemizle.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkTemizle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkTemizle.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkTemizle.Location = new System.Drawing.Point(6, 40);
        this.chkTemizle.Name = "chkTemizle";
        this.chkTemizle.Size = new System.Drawing.Size(153, 24);
        this.chkTemizle.TabIndex = 23;
        this.chkTemizle.Text = "Temizle (önemli)";
        this.chkTemizle.UseVisualStyleBackColor = true;
        // 
        // lblAlinan
        // 
        this.lblAlinan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.lblAlinan.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.lblAlinan.Location = new System.Drawing.Point(243, 7);
        this.lblAlinan.Name = "lblAlinan";
        this.lblAlinan.Size = new System.Drawing.Size(72, 18);
        this.lblAlinan.TabIndex = 21;
        this.lblAlinan.Text = "Alınan";
        this.lblAlinan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label5
        // 
        this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label5.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.label5.Location = new System.Drawing.Point(243, 32);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(72, 16);
        this.label5.TabIndex = 22;
        this.label5.Text = "Selravik";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtAlinanConnection
        // 
        this.txtAlinanConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.txtAlinanConnection.Location = new System.Drawing.Point(316, 5);
        this.txtAlinanConnection.Name = "txtAlinanConnection";
        this.txtAlinanConnection.Size = new System.Drawing.Size(465, 20);
        this.txtAlinanConnection.TabIndex = 19;
        this.txtAlinanConnection.Text = "Server=.;Database=eczanem;Integrated Security=true;Min Pool Size = 0;Max Pool Siz" +
    "e=200;Connection Timeout=600;";
        this.txtAlinanConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
        // 
        // txtSelravikConnection
        // 
        this.txtSelravikConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.txtSelravikConnection.Location = new System.Drawing.Point(316, 31);
        this.txtSelravikConnection.Name = "txtSelravikConnection";
        this.txtSelravikConnection.Size = new System.Drawing.Size(465, 20);
        this.txtSelravikConnection.TabIndex = 20;
        this.txtSelravikConnection.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=YOUR_PASSWORD;Min Pool Size = 0;Max Pool" +
    " Size=200;Connection Timeout=600;";
        this.txtSelravikConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
        // 
        // lblToplam
        // 
        this.lblToplam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.lblToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.lblToplam.Location = new System.Drawing.Point(5, 270);
        this.lblToplam.Name = "lblToplam";
        this.lblToplam.Size = new System.Drawing.Size(522, 22);
        this.lblToplam.TabIndex = 16;
        this.lblToplam.Text = "0";
        this.lblToplam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblSayi
        // 
        this.lblSayi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.lblSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.lblSayi.Location = new System.Drawing.Point(5, 292);
        this.lblSayi.Name = "lblSayi";
        this.lblSayi.Size = new System.Drawing.Size(522, 22);
        this.lblSayi.TabIndex = 17;
        this.lblSayi.Text = "0";
        this.lblSayi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblZaman
        // 
        this.lblZaman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblZaman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lblZaman.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
        this.lblZaman.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.lblZaman.Location = new System.Drawing.Point(533, 270);
        this.lblZaman.Name = "lblZaman";
        this.lblZaman.Size = new System.Drawing.Size(121, 39);
        this.lblZaman.TabIndex = 18;
        this.lblZaman.Text = "00:00:00";
        this.lblZaman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // chkHastalarKalsin
        // 
        this.chkHastalarKalsin.AutoSize = true;
        this.chkHastalarKalsin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkHastalarKalsin.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkHastalarKalsin.Location = new System.Drawing.Point(6, 20);
        this.chkHastalarKalsin.Name = "chkHastalarKalsin";
        this.chkHastalarKalsin.Size = new System.Drawing.Size(143, 24);
        this.chkHastalarKalsin.TabIndex = 14;
        this.chkHastalarKalsin.Text = "Hastaları Silme";
        this.chkHastalarKalsin.UseVisualStyleBackColor = true;
        // 
        // btnAktar
        // 
        this.btnAktar.BackColor = System.Drawing.Color.White;
        this.btnAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.btnAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.btnAktar.Location = new System.Drawing.Point(657, 268);
        this.btnAktar.Name = "btnAktar";
        this.btnAktar.Size = new System.Drawing.Size(126, 43);
        this.btnAktar.TabIndex = 15;
        this.btnAktar.Text = "Aktarıma Başla";
        this.btnAktar.UseVisualStyleBackColor = false;
        this.btnAktar.Click += new System.EventHandler(this.btnAktar_Click);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.chkVeritabaniSifirlansin);
        this.groupBox3.Controls.Add(this.chkKendimiAl);
        this.groupBox3.Controls.Add(this.chkHastalariAl);
        this.groupBox3.Controls.Add(this.chkBorclariAl);
        this.groupBox3.Controls.Add(this.chkStoklariAl);
        this.groupBox3.Controls.Add(this.chkDoktorAl);
        this.groupBox3.Controls.Add(this.chkDepolariAl);
        this.groupBox3.Controls.Add(this.chkEczaneleriAl);
        this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.groupBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.groupBox3.Location = new System.Drawing.Point(5, 5);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(232, 264);
        this.groupBox3.TabIndex = 11;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Genel";
        // 
        // chkVeritabaniSifirlansin
        // 
        this.chkVeritabaniSifirlansin.AutoSize = true;
        this.chkVeritabaniSifirlansin.Checked = true;
        this.chkVeritabaniSifirlansin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkVeritabaniSifirlansin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkVeritabaniSifirlansin.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkVeritabaniSifirlansin.Location = new System.Drawing.Point(6, 23);
        this.chkVeritabaniSifirlansin.Name = "chkVeritabaniSifirlansin";
        this.chkVeritabaniSifirlansin.Size = new System.Drawing.Size(182, 24);
        this.chkVeritabaniSifirlansin.TabIndex = 0;
        this.chkVeritabaniSifirlansin.Text = "Veritabanı Sıfırlansın";
        this.chkVeritabaniSifirlansin.UseVisualStyleBackColor = true;
        // 
        // chkKendimiAl
        // 
        this.chkKendimiAl.AutoSize = true;
        this.chkKendimiAl.Checked = true;
        this.chkKendimiAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkKendimiAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkKendimiAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkKendimiAl.Location = new System.Drawing.Point(6, 43);
        this.chkKendimiAl.Name = "chkKendimiAl";
        this.chkKendimiAl.Size = new System.Drawing.Size(108, 24);
        this.chkKendimiAl.TabIndex = 1;
        this.chkKendimiAl.Text = "Kendimi Al";
        this.chkKendimiAl.UseVisualStyleBackColor = true;
        // 
        // chkHastalariAl
        // 
        this.chkHastalariAl.AutoSize = true;
        this.chkHastalariAl.Checked = true;
        this.chkHastalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkHastalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkHastalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkHastalariAl.Location = new System.Drawing.Point(6, 62);
        this.chkHastalariAl.Name = "chkHastalariAl";
        this.chkHastalariAl.Size = new System.Drawing.Size(116, 24);
        this.chkHastalariAl.TabIndex = 2;
        this.chkHastalariAl.Text = "Hastaları Al";
        this.chkHastalariAl.UseVisualStyleBackColor = true;
        // 
        // chkBorclariAl
        // 
        this.chkBorclariAl.AutoSize = true;
        this.chkBorclariAl.Checked = true;
        this.chkBorclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkBorclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkBorclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkBorclariAl.Location = new System.Drawing.Point(6, 119);
        this.chkBorclariAl.Name = "chkBorclariAl";
        this.chkBorclariAl.Size = new System.Drawing.Size(107, 24);
        this.chkBorclariAl.TabIndex = 3;
        this.chkBorclariAl.Text = "Borçları Al";
        this.chkBorclariAl.UseVisualStyleBackColor = true;
        // 
        // chkStoklariAl
        // 
        this.chkStoklariAl.AutoSize = true;
        this.chkStoklariAl.Checked = true;
        this.chkStoklariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkStoklariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkStoklariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkStoklariAl.Location = new System.Drawing.Point(6, 156);
        this.chkStoklariAl.Name = "chkStoklariAl";
        this.chkStoklariAl.Size = new System.Drawing.Size(104, 24);
        this.chkStoklariAl.TabIndex = 7;
        this.chkStoklariAl.Text = "Stokları Al";
        this.chkStoklariAl.UseVisualStyleBackColor = true;
        // 
        // chkDoktorAl
        // 
        this.chkDoktorAl.AutoSize = true;
        this.chkDoktorAl.Checked = true;
        this.chkDoktorAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkDoktorAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkDoktorAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkDoktorAl.Location = new System.Drawing.Point(6, 138);
        this.chkDoktorAl.Name = "chkDoktorAl";
        this.chkDoktorAl.Size = new System.Drawing.Size(98, 24);
        this.chkDoktorAl.TabIndex = 4;
        this.chkDoktorAl.Text = "Doktor Al";
        this.chkDoktorAl.UseVisualStyleBackColor = true;
        // 
        // chkDepolariAl
        // 
        this.chkDepolariAl.AutoSize = true;
        this.chkDepolariAl.Checked = true;
        this.chkDepolariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkDepolariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkDepolariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkDepolariAl.Location = new System.Drawing.Point(6, 82);
        this.chkDepolariAl.Name = "chkDepolariAl";
        this.chkDepolariAl.Size = new System.Drawing.Size(111, 24);
        this.chkDepolariAl.TabIndex = 5;
        this.chkDepolariAl.Text = "Depoları Al";
        this.chkDepolariAl.UseVisualStyleBackColor = true;
        // 
        // chkEczaneleriAl
        // 
        this.chkEczaneleriAl.AutoSize = true;
        this.chkEczaneleriAl.Checked = true;
        this.chkEczaneleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkEczaneleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkEczaneleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkEczaneleriAl.Location = new System.Drawing.Point(6, 101);
        this.chkEczaneleriAl.Name = "chkEczaneleriAl";
        this.chkEczaneleriAl.Size = new System.Drawing.Size(127, 24);
        this.chkEczaneleriAl.TabIndex = 6;
        this.chkEczaneleriAl.Text = "Eczaneleri Al";
        this.chkEczaneleriAl.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.chkTemizle);
        this.groupBox2.Controls.Add(this.chkHastalarKalsin);
        this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.groupBox2.Location = new System.Drawing.Point(533, 57);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(248, 210);
        this.groupBox2.TabIndex = 12;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Diğer";
        // 
        // chkEmanetleriAl
        // 
        this.chkEmanetleriAl.AutoSize = true;
        this.chkEmanetleriAl.Checked = true;
        this.chkEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkEmanetleriAl.Location = new System.Drawing.Point(6, 126);
        this.chkEmanetleriAl.Name = "chkEmanetleriAl";
        this.chkEmanetleriAl.Size = new System.Drawing.Size(128, 24);
        this.chkEmanetleriAl.TabIndex = 4;
        this.chkEmanetleriAl.Text = "Emanetleri Al";
        this.chkEmanetleriAl.UseVisualStyleBackColor = true;
        // 
        // chkReceteKarekodBagla
        // 
        this.chkReceteKarekodBagla.AutoSize = true;
        this.chkReceteKarekodBagla.Checked = true;
        this.chkReceteKarekodBagla.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkReceteKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkReceteKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkReceteKarekodBagla.Location = new System.Drawing.Point(6, 108);
        this.chkReceteKarekodBagla.Name = "chkReceteKarekodBagla";
        this.chkReceteKarekodBagla.Size = new System.Drawing.Size(168, 24);
        this.chkReceteKarekodBagla.TabIndex = 3;
        this.chkReceteKarekodBagla.Text = "Rçt Karekod Bağla";
        this.chkReceteKarekodBagla.UseVisualStyleBackColor = true;
        // 
        // chkFaturalariAl
        // 
        this.chkFaturalariAl.AutoSize = true;
        this.chkFaturalariAl.Checked = true;
        this.chkFaturalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkFaturalariAl.Location = new System.Drawing.Point(6, 90);
        this.chkFaturalariAl.Name = "chkFaturalariAl";
        this.chkFaturalariAl.Size = new System.Drawing.Size(119, 24);
        this.chkFaturalariAl.TabIndex = 2;
        this.chkFaturalariAl.Text = "Faturaları Al";
        this.chkFaturalariAl.UseVisualStyleBackColor = true;
        this.chkFaturalariAl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FaturaTarihSectir);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.chkEmanetleriAl);
        this.groupBox1.Controls.Add(this.chkEldenIlaclari);
        this.groupBox1.Controls.Add(this.chkReceteKarekodBagla);
        this.groupBox1.Controls.Add(this.chkEldenleriAl);
        this.groupBox1.Controls.Add(this.chkFaturalariAl);
        this.groupBox1.Controls.Add(this.chkReceteIlaclariAl);
        this.groupBox1.Controls.Add(this.chkReceteleriAl);
        this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.groupBox1.Location = new System.Drawing.Point(243, 51);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(284, 216);
        this.groupBox1.TabIndex = 13;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Reçete ve Elden ve  Fatura";
        // 
        // chkEldenIlaclari
        // 
        this.chkEldenIlaclari.AutoSize = true;
        this.chkEldenIlaclari.Checked = true;
        this.chkEldenIlaclari.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkEldenIlaclari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkEldenIlaclari.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkEldenIlaclari.Location = new System.Drawing.Point(7, 71);
        this.chkEldenIlaclari.Name = "chkEldenIlaclari";
        this.chkEldenIlaclari.Size = new System.Drawing.Size(157, 24);
        this.chkEldenIlaclari.TabIndex = 6;
        this.chkEldenIlaclari.Text = "Elden İlaçlarını Al";
        this.chkEldenIlaclari.UseVisualStyleBackColor = true;
        // 
        // chkEldenleriAl
        // 
        this.chkEldenleriAl.AutoSize = true;
        this.chkEldenleriAl.Checked = true;
        this.chkEldenleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkEldenleriAl.Location = new System.Drawing.Point(7, 53);
        this.chkEldenleriAl.Name = "chkEldenleriAl";
        this.chkEldenleriAl.Size = new System.Drawing.Size(113, 24);
        this.chkEldenleriAl.TabIndex = 5;
        this.chkEldenleriAl.Text = "Eldenleri Al";
        this.chkEldenleriAl.UseVisualStyleBackColor = true;
        // 
        // chkReceteIlaclariAl
        // 
        this.chkReceteIlaclariAl.AutoSize = true;
        this.chkReceteIlaclariAl.Checked = true;
        this.chkReceteIlaclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkReceteIlaclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkReceteIlaclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkReceteIlaclariAl.Location = new System.Drawing.Point(7, 35);
        this.chkReceteIlaclariAl.Name = "chkReceteIlaclariAl";
        this.chkReceteIlaclariAl.Size = new System.Drawing.Size(168, 24);
        this.chkReceteIlaclariAl.TabIndex = 4;
        this.chkReceteIlaclariAl.Text = "Reçete İlaçlarını Al";
        this.chkReceteIlaclariAl.UseVisualStyleBackColor = true;
        // 
        // chkReceteleriAl
        // 
        this.chkReceteleriAl.AutoSize = true;
        this.chkReceteleriAl.Checked = true;
        this.chkReceteleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.chkReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.chkReceteleriAl.Location = new System.Drawing.Point(7, 17);
        this.chkReceteleriAl.Name = "chkReceteleriAl";
        this.chkReceteleriAl.Size = new System.Drawing.Size(130, 24);
        this.chkReceteleriAl.TabIndex = 3;
        this.chkReceteleriAl.Text = "Reçeteleri AL";
        this.chkReceteleriAl.UseVisualStyleBackColor = true;
        this.chkReceteleriAl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReceteTarihSectir);
        // 
        // AktarimBase
        // 
        this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.lblAlinan);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.txtAlinanConnection);
        this.Controls.Add(this.txtSelravikConnection);
        this.Controls.Add(this.lblToplam);
        this.Controls.Add(this.lblSayi);
        this.Controls.Add(this.lblZaman);
        this.Controls.Add(this.btnAktar);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Name = "AktarimBase";
        this.Size = new System.Drawing.Size(786, 318);
        this.Load += new System.EventHandler(this.AktarimBase_Load);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #endregion

        private Label label5;
        public Label lblAlinan;
        public TextBox txtAlinanConnection;
        public TextBox txtSelravikConnection;
        public Label lblToplam;
        public Label lblSayi;
        public Label lblZaman;
        public Button btnAktar;
        public GroupBox groupBox3;
        public CheckBox chkVeritabaniSifirlansin;
        public CheckBox chkKendimiAl;
        public CheckBox chkHastalariAl;
        public CheckBox chkBorclariAl;
        public CheckBox chkStoklariAl;
        public CheckBox chkDoktorAl;
        public CheckBox chkDepolariAl;
        public CheckBox chkEczaneleriAl;
        public GroupBox groupBox2;
        public CheckBox chkEmanetleriAl;
        public CheckBox chkReceteKarekodBagla;
        public CheckBox chkFaturalariAl;
        public GroupBox groupBox1;
        public CheckBox chkEldenIlaclari;
        public CheckBox chkEldenleriAl;
        public CheckBox chkReceteIlaclariAl;
        public CheckBox chkReceteleriAl;
        public CheckBox chkTemizle;
        public CheckBox chkHastalarKalsin;
    }
}
