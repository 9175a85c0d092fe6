#region

using System;
using System.Windows.Forms;
using TalreTo.SetupPages.AktarimPage;

#endregion

namespace TalreTo.SetupPages
{
  public partial class Aktarim : MyUserControl, ISetupPage
  {
    /// <summary>
    /// Layout stays suspended until all nine tabs are built, then resumes.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.tbAktarim = new System.Windows.Forms.TabControl();
      this.tabEczanem = new System.Windows.Forms.TabPage();
      this.eczanemAktar1 = new TalreTo.SetupPages.AktarimPage.EczanemAktar();
      this.tabTebeos = new System.Windows.Forms.TabPage();
      this.tebeosAktar1 = new TalreTo.SetupPages.AktarimPage.TebeosAktar();
      this.tabFarmakom = new System.Windows.Forms.TabPage();
      this.farmakomAktar1 = new TalreTo.SetupPages.AktarimPage.FarmakomAktar();
      this.tabHavan = new System.Windows.Forms.TabPage();
      this.havanAktar1 = new TalreTo.SetupPages.AktarimPage.HavanAktar();
      this.tabEczanem_ex = new System.Windows.Forms.TabPage();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tümünüSeçToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tümünüKaldırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.label17 = new System.Windows.Forms.Label();
      this.chkTemizle = new System.Windows.Forms.CheckBox();
      this.label6 = new System.Windows.Forms.Label();
      this.nmrParcala = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.txtEczanemConnection = new System.Windows.Forms.TextBox();
      this.txtSelravikConnection = new System.Windows.Forms.TextBox();
      this.lblToplam = new System.Windows.Forms.Label();
      this.lblSayi = new System.Windows.Forms.Label();
      this.lblZaman = new System.Windows.Forms.Label();
      this.chkHastalarKalsin = new System.Windows.Forms.CheckBox();
      this.btnAktar = new System.Windows.Forms.Button();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.chkVeritabaniSifirlansin = new System.Windows.Forms.CheckBox();
      this.chkKendimiAl = new System.Windows.Forms.CheckBox();
      this.chkHastalariAl = new System.Windows.Forms.CheckBox();
      this.chkBorclariAl = new System.Windows.Forms.CheckBox();
      this.chkStoklariAl = new System.Windows.Forms.CheckBox();
      this.chkDoktorAl = new System.Windows.Forms.CheckBox();
      this.chkDepolariAl = new System.Windows.Forms.CheckBox();
      this.chkEczaneleriAl = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.dtpFaturaBitis = new System.Windows.Forms.DateTimePicker();
      this.dtpFaturaBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkEmanetleriAl = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this.chkReceteKarekodBagla = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.chkFaturalariAl = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.dtpReceteBitis = new System.Windows.Forms.DateTimePicker();
      this.chkEldenIlaclari = new System.Windows.Forms.CheckBox();
      this.dtpReceteBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkEldenleriAl = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.chkReceteIlaclariAl = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.chkReceteleriAl = new System.Windows.Forms.CheckBox();
      this.tabTebeos_ex = new System.Windows.Forms.TabPage();
      this.lblTBToplam = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblTBSayi = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.chkTBTemizle = new System.Windows.Forms.CheckBox();
      this.chkTBHastalariSilme = new System.Windows.Forms.CheckBox();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.dtpTBFaturaBitis = new System.Windows.Forms.DateTimePicker();
      this.dtpTBFaturaBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkTBEmanetleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.chkTBRctKarekodBagla = new System.Windows.Forms.CheckBox();
      this.label8 = new System.Windows.Forms.Label();
      this.chkTBFaturalariAl = new System.Windows.Forms.CheckBox();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.dtpTBReceteBitis = new System.Windows.Forms.DateTimePicker();
      this.chkTBEldenIlacAl = new System.Windows.Forms.CheckBox();
      this.dtpTBReceteBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkTBEldenleriAl = new System.Windows.Forms.CheckBox();
      this.label11 = new System.Windows.Forms.Label();
      this.chkTBReceteIlacAl = new System.Windows.Forms.CheckBox();
      this.label12 = new System.Windows.Forms.Label();
      this.chkTBReceteleriAl = new System.Windows.Forms.CheckBox();
      this.lblTebeosZaman = new System.Windows.Forms.Label();
      this.btnTebeosAktar = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimButton();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.txtTBConnectionString = new System.Windows.Forms.TextBox();
      this.txtTBSelravikConnectionString = new System.Windows.Forms.TextBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.chkTBStoklariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBDoktorAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBBorclariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBVeritabaniSifirlansin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBKendimiAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBHastalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBDepolariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkTBEczaneleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.tabFarmakom_ex = new System.Windows.Forms.TabPage();
      this.chkFMFiyatlariAl = new System.Windows.Forms.CheckBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.txtFarmakomConnectionString = new System.Windows.Forms.TextBox();
      this.txtFMSelravikConnectionString = new System.Windows.Forms.TextBox();
      this.lblFMToplam = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblFMSayi = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblFMZaman = new System.Windows.Forms.Label();
      this.chkFMHastalariSilme = new System.Windows.Forms.CheckBox();
      this.btnFarmakomAktar = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimButton();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.chkFMKKsizStokAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMVeritabaniSifirlansin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMKendimiAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMHastalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMBorclariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMKarekodlariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMDoktorAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMDepolariAL = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkFMEczaneleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.groupBox8 = new System.Windows.Forms.GroupBox();
      this.dtpFMFaturaBitis = new System.Windows.Forms.DateTimePicker();
      this.dtpFMFaturaBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkFMEmanetleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.label18 = new System.Windows.Forms.Label();
      this.chkFMReceteKarekodBagla = new System.Windows.Forms.CheckBox();
      this.label19 = new System.Windows.Forms.Label();
      this.chkFMFaturalariAl = new System.Windows.Forms.CheckBox();
      this.groupBox9 = new System.Windows.Forms.GroupBox();
      this.dtpFMReceteBitis = new System.Windows.Forms.DateTimePicker();
      this.chkFMEldenIlaclariniAl = new System.Windows.Forms.CheckBox();
      this.dtpFMReceteBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkFMEldenleriAl = new System.Windows.Forms.CheckBox();
      this.label20 = new System.Windows.Forms.Label();
      this.chkFMReceteIlaclariniAl = new System.Windows.Forms.CheckBox();
      this.label21 = new System.Windows.Forms.Label();
      this.chkFMReceteleriAl = new System.Windows.Forms.CheckBox();
      this.tabEbilgi_ex = new System.Windows.Forms.TabPage();
      this.lblEBToplam = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblEBSayi = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.chkEBTemizle = new System.Windows.Forms.CheckBox();
      this.chkEBHastalariSilme = new System.Windows.Forms.CheckBox();
      this.groupBox11 = new System.Windows.Forms.GroupBox();
      this.dtpEBFaturaBitis = new System.Windows.Forms.DateTimePicker();
      this.dtpEBFaturaBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkEBEmanetleriAl = new System.Windows.Forms.CheckBox();
      this.label22 = new System.Windows.Forms.Label();
      this.chkEBRctKarekodBagla = new System.Windows.Forms.CheckBox();
      this.label23 = new System.Windows.Forms.Label();
      this.chkEBFaturalariAl = new System.Windows.Forms.CheckBox();
      this.groupBox12 = new System.Windows.Forms.GroupBox();
      this.dtpEBReceteBitis = new System.Windows.Forms.DateTimePicker();
      this.chkEBEldenIlaclariniAl = new System.Windows.Forms.CheckBox();
      this.dtpEBReceteBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkEBEldenleriAl = new System.Windows.Forms.CheckBox();
      this.label24 = new System.Windows.Forms.Label();
      this.chkEBReceteIlaclariniAl = new System.Windows.Forms.CheckBox();
      this.label25 = new System.Windows.Forms.Label();
      this.chkEBReceteleriAl = new System.Windows.Forms.CheckBox();
      this.lblEBSure = new System.Windows.Forms.Label();
      this.btnEBAktar = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimButton();
      this.label27 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.groupBox10 = new System.Windows.Forms.GroupBox();
      this.chkEBStoklariAl = new System.Windows.Forms.CheckBox();
      this.chkEBDoktorlariAl = new System.Windows.Forms.CheckBox();
      this.chkEBBorclariAl = new System.Windows.Forms.CheckBox();
      this.chkEBVeritabaniSifirlansin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkEBKendimiAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkEBHastalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkEBDepolariAl = new System.Windows.Forms.CheckBox();
      this.chkEBEczaneleriAl = new System.Windows.Forms.CheckBox();
      this.tabHavan_ex = new System.Windows.Forms.TabPage();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.txtHvHavanConnection = new System.Windows.Forms.TextBox();
      this.txtHvSelravikConnection = new System.Windows.Forms.TextBox();
      this.lblHVToplam = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblHVSayi = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimLabel();
      this.lblHVZaman = new System.Windows.Forms.Label();
      this.btnHVAktar = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimButton();
      this.groupBox13 = new System.Windows.Forms.GroupBox();
      this.chkHvVeritabaniSifirlansin = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvKendimiAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvHastalariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvBorclariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvStoklariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvDoktorAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvDepolariAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.chkHvEczaneleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.groupBox14 = new System.Windows.Forms.GroupBox();
      this.dtpHvFaturaBitis = new System.Windows.Forms.DateTimePicker();
      this.dtpHvFaturaBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkHVEmanetleriAl = new TalreTo.SetupPages.AktarimPage.AktarimBase.AktarimCheckBox();
      this.label31 = new System.Windows.Forms.Label();
      this.chkHVRctKarekodBagla = new System.Windows.Forms.CheckBox();
      this.label32 = new System.Windows.Forms.Label();
      this.chkHVFaturalariAl = new System.Windows.Forms.CheckBox();
      this.groupBox15 = new System.Windows.Forms.GroupBox();
      this.dtpHvReceteBitis = new System.Windows.Forms.DateTimePicker();
      this.chkHVEldenIlaclariAl = new System.Windows.Forms.CheckBox();
      this.dtpHvReceteBaslangic = new System.Windows.Forms.DateTimePicker();
      this.chkHVEldenleriAl = new System.Windows.Forms.CheckBox();
      this.label33 = new System.Windows.Forms.Label();
      this.chkHVReceteIlaclariniAl = new System.Windows.Forms.CheckBox();
      this.label34 = new System.Windows.Forms.Label();
      this.chkHVReceteleriAl = new System.Windows.Forms.CheckBox();
      this.tbAktarim.SuspendLayout();
      this.tabEczanem.SuspendLayout();
      this.tabTebeos.SuspendLayout();
      this.tabFarmakom.SuspendLayout();
      this.tabHavan.SuspendLayout();
      this.tabEczanem_ex.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmrParcala)).BeginInit();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabTebeos_ex.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.tabFarmakom_ex.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.groupBox8.SuspendLayout();
      this.groupBox9.SuspendLayout();
      this.tabEbilgi_ex.SuspendLayout();
      this.groupBox11.SuspendLayout();
      this.groupBox12.SuspendLayout();
      this.groupBox10.SuspendLayout();
      this.tabHavan_ex.SuspendLayout();
      this.groupBox13.SuspendLayout();
      this.groupBox14.SuspendLayout();
      this.groupBox15.SuspendLayout();
      this.SuspendLayout();
      // 
      // tbAktarim
      // 
      this.tbAktarim.Controls.Add(this.tabEczanem);
      this.tbAktarim.Controls.Add(this.tabTebeos);
      this.tbAktarim.Controls.Add(this.tabFarmakom);
      this.tbAktarim.Controls.Add(this.tabHavan);
      this.tbAktarim.Controls.Add(this.tabEczanem_ex);
      this.tbAktarim.Controls.Add(this.tabTebeos_ex);
      this.tbAktarim.Controls.Add(this.tabFarmakom_ex);
      this.tbAktarim.Controls.Add(this.tabEbilgi_ex);
      this.tbAktarim.Controls.Add(this.tabHavan_ex);
      this.tbAktarim.Location = new System.Drawing.Point(3, 3);
      this.tbAktarim.Name = "tbAktarim";
      this.tbAktarim.SelectedIndex = 0;
      this.tbAktarim.Size = new System.Drawing.Size(794, 344);
      this.tbAktarim.TabIndex = 0;
      // 
      // tabEczanem
      // 
      this.tabEczanem.Controls.Add(this.eczanemAktar1);
      this.tabEczanem.Location = new System.Drawing.Point(4, 22);
      this.tabEczanem.Name = "tabEczanem";
      this.tabEczanem.Padding = new System.Windows.Forms.Padding(3);
      this.tabEczanem.Size = new System.Drawing.Size(786, 318);
      this.tabEczanem.TabIndex = 5;
      this.tabEczanem.Text = "Eczanem";
      this.tabEczanem.UseVisualStyleBackColor = true;

      // 
      // eczanemAktar1
      // 
      this.eczanemAktar1.AktarilanProgram = "ECZANEM";
      this.eczanemAktar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
      this.eczanemAktar1.BackColor = System.Drawing.SystemColors.Window;
      this.eczanemAktar1.Location = new System.Drawing.Point(0, 0);
      this.eczanemAktar1.Name = "eczanemAktar1";
      this.eczanemAktar1.Size = new System.Drawing.Size(786, 318);
      this.eczanemAktar1.TabIndex = 0;
      // 
      // tabTebeos
      // 
      this.tabTebeos.Controls.Add(this.tebeosAktar1);
      this.tabTebeos.Location = new System.Drawing.Point(4, 22);
      this.tabTebeos.Name = "tabTebeos";
      this.tabTebeos.Padding = new System.Windows.Forms.Padding(3);
      this.tabTebeos.Size = new System.Drawing.Size(786, 318);
      this.tabTebeos.TabIndex = 6;
      this.tabTebeos.Text = "Tebeos";
      this.tabTebeos.UseVisualStyleBackColor = true;
      // 
      // tebeosAktar1
      // 
      this.tebeosAktar1.AktarilanProgram = "ECZANEM";
      this.tebeosAktar1.BackColor = System.Drawing.SystemColors.Window;
      this.tebeosAktar1.Location = new System.Drawing.Point(0, 0);
      this.tebeosAktar1.Name = "tebeosAktar1";
      this.tebeosAktar1.Size = new System.Drawing.Size(786, 318);
      this.tebeosAktar1.TabIndex = 0;
      // 
      // tabFarmakom
      // 
      this.tabFarmakom.Controls.Add(this.farmakomAktar1);
      this.tabFarmakom.Location = new System.Drawing.Point(4, 22);
      this.tabFarmakom.Name = "tabFarmakom";
      this.tabFarmakom.Padding = new System.Windows.Forms.Padding(3);
      this.tabFarmakom.Size = new System.Drawing.Size(786, 318);
      this.tabFarmakom.TabIndex = 7;
      this.tabFarmakom.Text = "Farmakom";
      this.tabFarmakom.UseVisualStyleBackColor = true;
      // 
      // farmakomAktar1
      // 
      this.farmakomAktar1.AktarilanProgram = "ECZANEM";
      this.farmakomAktar1.BackColor = System.Drawing.SystemColors.Window;
      this.farmakomAktar1.Location = new System.Drawing.Point(0, 0);
      this.farmakomAktar1.Name = "farmakomAktar1";
      this.farmakomAktar1.Size = new System.Drawing.Size(786, 318);
      this.farmakomAktar1.TabIndex = 0;
      // 
      // tabHavan
      // 
      this.tabHavan.Controls.Add(this.havanAktar1);
      this.tabHavan.Location = new System.Drawing.Point(4, 22);
      this.tabHavan.Name = "tabHavan";
      this.tabHavan.Padding = new System.Windows.Forms.Padding(3);
      this.tabHavan.Size = new System.Drawing.Size(786, 318);
      this.tabHavan.TabIndex = 8;
      this.tabHavan.Text = "Havan";
      this.tabHavan.UseVisualStyleBackColor = true;
      // 
      // havanAktar1
      // 
      this.havanAktar1.AktarilanProgram = "ECZANEM";
      this.havanAktar1.BackColor = System.Drawing.SystemColors.Window;
      this.havanAktar1.Location = new System.Drawing.Point(0, 0);
      this.havanAktar1.Name = "havanAktar1";
      this.havanAktar1.Size = new System.Drawing.Size(786, 318);
      this.havanAktar1.TabIndex = 0;
      // 
      // tabEczanem_ex
      // 
      this.tabEczanem_ex.BackColor = System.Drawing.Color.White;
      this.tabEczanem_ex.ContextMenuStrip = this.contextMenuStrip1;
      this.tabEczanem_ex.Controls.Add(this.label17);
      this.tabEczanem_ex.Controls.Add(this.chkTemizle);
      this.tabEczanem_ex.Controls.Add(this.label6);
      this.tabEczanem_ex.Controls.Add(this.nmrParcala);
      this.tabEczanem_ex.Controls.Add(this.label5);
      this.tabEczanem_ex.Controls.Add(this.txtEczanemConnection);
      this.tabEczanem_ex.Controls.Add(this.txtSelravikConnection);
      this.tabEczanem_ex.Controls.Add(this.lblToplam);
      this.tabEczanem_ex.Controls.Add(this.lblSayi);
      this.tabEczanem_ex.Controls.Add(this.lblZaman);
      this.tabEczanem_ex.Controls.Add(this.chkHastalarKalsin);
      this.tabEczanem_ex.Controls.Add(this.btnAktar);
      this.tabEczanem_ex.Controls.Add(this.groupBox3);
      this.tabEczanem_ex.Controls.Add(this.groupBox2);
      this.tabEczanem_ex.Controls.Add(this.groupBox1);
      this.tabEczanem_ex.Location = new System.Drawing.Point(4, 22);
      this.tabEczanem_ex.Name = "tabEczanem_ex";
      this.tabEczanem_ex.Padding = new System.Windows.Forms.Padding(3);
      this.tabEczanem_ex.Size = new System.Drawing.Size(786, 318);
      this.tabEczanem_ex.TabIndex = 0;
      this.tabEczanem_ex.Text = "Eczanem_ex";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tümünüSeçToolStripMenuItem,
            this.tümünüKaldırToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(154, 48);
      // 
      // tümünüSeçToolStripMenuItem
      // 
      this.tümünüSeçToolStripMenuItem.Name = "tümünüSeçToolStripMenuItem";
      this.tümünüSeçToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      this.tümünüSeçToolStripMenuItem.Text = "Tümünü Seç";
      this.tümünüSeçToolStripMenuItem.Click += new System.EventHandler(this.tümünüSeçToolStripMenuItem_Click);
      // 
      // tümünüKaldırToolStripMenuItem
      // 
      this.tümünüKaldırToolStripMenuItem.Name = "tümünüKaldırToolStripMenuItem";
      this.tümünüKaldırToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      this.tümünüKaldırToolStripMenuItem.Text = "Tümünü Kaldır";
      this.tümünüKaldırToolStripMenuItem.Click += new System.EventHandler(this.tümünüKaldırToolStripMenuItem_Click);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
      this.label17.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label17.Location = new System.Drawing.Point(503, 258);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(66, 20);
      this.label17.TabIndex = 10;
      this.label17.Text = "Parçala";
      // 
      // chkTemizle
      // 
      this.chkTemizle.AutoSize = true;
      this.chkTemizle.Checked = true;
      this.chkTemizle.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTemizle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTemizle.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTemizle.Location = new System.Drawing.Point(253, 279);
      this.chkTemizle.Name = "chkTemizle";
      this.chkTemizle.Size = new System.Drawing.Size(153, 24);
      this.chkTemizle.TabIndex = 8;
      this.chkTemizle.Text = "Temizle (önemli)";
      this.chkTemizle.UseVisualStyleBackColor = true;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label6.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label6.Location = new System.Drawing.Point(240, 7);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(71, 16);
      this.label6.TabIndex = 7;
      this.label6.Text = "Eczanem";
      // 
      // nmrParcala
      // 
      this.nmrParcala.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
      this.nmrParcala.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.nmrParcala.Location = new System.Drawing.Point(575, 256);
      this.nmrParcala.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.nmrParcala.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nmrParcala.Name = "nmrParcala";
      this.nmrParcala.Size = new System.Drawing.Size(60, 26);
      this.nmrParcala.TabIndex = 9;
      this.nmrParcala.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label5.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label5.Location = new System.Drawing.Point(248, 32);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(60, 16);
      this.label5.TabIndex = 7;
      this.label5.Text = "Selravik";
      // 
      // txtEczanemConnection
      // 
      this.txtEczanemConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtEczanemConnection.Location = new System.Drawing.Point(311, 6);
      this.txtEczanemConnection.Name = "txtEczanemConnection";
      this.txtEczanemConnection.Size = new System.Drawing.Size(471, 20);
      this.txtEczanemConnection.TabIndex = 6;
      this.txtEczanemConnection.Text = "Server=.;Database=eczanem;Integrated Security=true;Min Pool Size = 0;Max Pool Siz" +
    "e=200\r\n\r\n";
      this.txtEczanemConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // txtSelravikConnection
      // 
      this.txtSelravikConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtSelravikConnection.Location = new System.Drawing.Point(310, 32);
      this.txtSelravikConnection.Name = "txtSelravikConnection";
      this.txtSelravikConnection.Size = new System.Drawing.Size(472, 20);
      this.txtSelravikConnection.TabIndex = 6;
      this.txtSelravikConnection.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=PASSWORD_PLACEHOLDER;Min Pool Size = 0;Max Pool Si" +
    "ze=200\r\n";
      this.txtSelravikConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // lblToplam
      // 
      this.lblToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblToplam.Location = new System.Drawing.Point(6, 230);
      this.lblToplam.Name = "lblToplam";
      this.lblToplam.Size = new System.Drawing.Size(232, 39);
      this.lblToplam.TabIndex = 5;
      this.lblToplam.Text = "0";
      this.lblToplam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblSayi
      // 
      this.lblSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblSayi.Location = new System.Drawing.Point(6, 275);
      this.lblSayi.Name = "lblSayi";
      this.lblSayi.Size = new System.Drawing.Size(232, 40);
      this.lblSayi.TabIndex = 5;
      this.lblSayi.Text = "0";
      this.lblSayi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblZaman
      // 
      this.lblZaman.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
      this.lblZaman.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblZaman.Location = new System.Drawing.Point(529, 282);
      this.lblZaman.Name = "lblZaman";
      this.lblZaman.Size = new System.Drawing.Size(111, 31);
      this.lblZaman.TabIndex = 5;
      this.lblZaman.Text = "00:00:00";
      this.lblZaman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chkHastalarKalsin
      // 
      this.chkHastalarKalsin.AutoSize = true;
      this.chkHastalarKalsin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHastalarKalsin.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHastalarKalsin.Location = new System.Drawing.Point(253, 259);
      this.chkHastalarKalsin.Name = "chkHastalarKalsin";
      this.chkHastalarKalsin.Size = new System.Drawing.Size(143, 24);
      this.chkHastalarKalsin.TabIndex = 3;
      this.chkHastalarKalsin.Text = "Hastaları Silme";
      this.chkHastalarKalsin.UseVisualStyleBackColor = true;
      // 
      // btnAktar
      // 
      this.btnAktar.BackColor = System.Drawing.Color.White;
      this.btnAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.btnAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.btnAktar.Location = new System.Drawing.Point(646, 269);
      this.btnAktar.Name = "btnAktar";
      this.btnAktar.Size = new System.Drawing.Size(126, 43);
      this.btnAktar.TabIndex = 4;
      this.btnAktar.Text = "Aktarıma Başla";
      this.btnAktar.UseVisualStyleBackColor = false;
      this.btnAktar.Click += new System.EventHandler(this.btnEczanemAktar_Click);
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
      this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F);
      this.groupBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox3.Location = new System.Drawing.Point(6, 6);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(232, 225);
      this.groupBox3.TabIndex = 0;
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
      this.chkKendimiAl.Location = new System.Drawing.Point(6, 47);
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
      this.chkHastalariAl.Location = new System.Drawing.Point(6, 71);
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
      this.chkBorclariAl.Location = new System.Drawing.Point(6, 143);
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
      this.chkStoklariAl.Location = new System.Drawing.Point(6, 191);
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
      this.chkDoktorAl.Location = new System.Drawing.Point(6, 167);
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
      this.chkDepolariAl.Location = new System.Drawing.Point(6, 95);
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
      this.chkEczaneleriAl.Location = new System.Drawing.Point(6, 119);
      this.chkEczaneleriAl.Name = "chkEczaneleriAl";
      this.chkEczaneleriAl.Size = new System.Drawing.Size(127, 24);
      this.chkEczaneleriAl.TabIndex = 6;
      this.chkEczaneleriAl.Text = "Eczaneleri Al";
      this.chkEczaneleriAl.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.dtpFaturaBitis);
      this.groupBox2.Controls.Add(this.dtpFaturaBaslangic);
      this.groupBox2.Controls.Add(this.chkEmanetleriAl);
      this.groupBox2.Controls.Add(this.label3);
      this.groupBox2.Controls.Add(this.chkReceteKarekodBagla);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Controls.Add(this.chkFaturalariAl);
      this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox2.Location = new System.Drawing.Point(244, 171);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(528, 84);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Faturalar";
      // 
      // dtpFaturaBitis
      // 
      this.dtpFaturaBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFaturaBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFaturaBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpFaturaBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFaturaBitis.Location = new System.Drawing.Point(95, 48);
      this.dtpFaturaBitis.Name = "dtpFaturaBitis";
      this.dtpFaturaBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpFaturaBitis.TabIndex = 1;
      // 
      // dtpFaturaBaslangic
      // 
      this.dtpFaturaBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFaturaBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFaturaBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpFaturaBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFaturaBaslangic.Location = new System.Drawing.Point(95, 19);
      this.dtpFaturaBaslangic.Name = "dtpFaturaBaslangic";
      this.dtpFaturaBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpFaturaBaslangic.TabIndex = 0;
      // 
      // chkEmanetleriAl
      // 
      this.chkEmanetleriAl.AutoSize = true;
      this.chkEmanetleriAl.Checked = true;
      this.chkEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEmanetleriAl.Location = new System.Drawing.Point(278, 54);
      this.chkEmanetleriAl.Name = "chkEmanetleriAl";
      this.chkEmanetleriAl.Size = new System.Drawing.Size(128, 24);
      this.chkEmanetleriAl.TabIndex = 4;
      this.chkEmanetleriAl.Text = "Emanetleri Al";
      this.chkEmanetleriAl.UseVisualStyleBackColor = true;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(6, 49);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(43, 20);
      this.label3.TabIndex = 0;
      this.label3.Text = "Bitiş";
      // 
      // chkReceteKarekodBagla
      // 
      this.chkReceteKarekodBagla.AutoSize = true;
      this.chkReceteKarekodBagla.Checked = true;
      this.chkReceteKarekodBagla.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkReceteKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkReceteKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkReceteKarekodBagla.Location = new System.Drawing.Point(278, 33);
      this.chkReceteKarekodBagla.Name = "chkReceteKarekodBagla";
      this.chkReceteKarekodBagla.Size = new System.Drawing.Size(168, 24);
      this.chkReceteKarekodBagla.TabIndex = 3;
      this.chkReceteKarekodBagla.Text = "Rçt Karekod Bağla";
      this.chkReceteKarekodBagla.UseVisualStyleBackColor = true;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(6, 24);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(83, 20);
      this.label4.TabIndex = 0;
      this.label4.Text = "Başlangıç";
      // 
      // chkFaturalariAl
      // 
      this.chkFaturalariAl.AutoSize = true;
      this.chkFaturalariAl.Checked = true;
      this.chkFaturalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFaturalariAl.Location = new System.Drawing.Point(278, 12);
      this.chkFaturalariAl.Name = "chkFaturalariAl";
      this.chkFaturalariAl.Size = new System.Drawing.Size(119, 24);
      this.chkFaturalariAl.TabIndex = 2;
      this.chkFaturalariAl.Text = "Faturaları Al";
      this.chkFaturalariAl.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.dtpReceteBitis);
      this.groupBox1.Controls.Add(this.chkEldenIlaclari);
      this.groupBox1.Controls.Add(this.dtpReceteBaslangic);
      this.groupBox1.Controls.Add(this.chkEldenleriAl);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.chkReceteIlaclariAl);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chkReceteleriAl);
      this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox1.Location = new System.Drawing.Point(244, 67);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(528, 104);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Reçete";
      // 
      // dtpReceteBitis
      // 
      this.dtpReceteBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpReceteBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpReceteBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpReceteBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpReceteBitis.Location = new System.Drawing.Point(95, 45);
      this.dtpReceteBitis.Name = "dtpReceteBitis";
      this.dtpReceteBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpReceteBitis.TabIndex = 2;
      // 
      // chkEldenIlaclari
      // 
      this.chkEldenIlaclari.AutoSize = true;
      this.chkEldenIlaclari.Checked = true;
      this.chkEldenIlaclari.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEldenIlaclari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEldenIlaclari.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEldenIlaclari.Location = new System.Drawing.Point(278, 78);
      this.chkEldenIlaclari.Name = "chkEldenIlaclari";
      this.chkEldenIlaclari.Size = new System.Drawing.Size(157, 24);
      this.chkEldenIlaclari.TabIndex = 6;
      this.chkEldenIlaclari.Text = "Elden İlaçlarını Al";
      this.chkEldenIlaclari.UseVisualStyleBackColor = true;
      // 
      // dtpReceteBaslangic
      // 
      this.dtpReceteBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpReceteBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpReceteBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpReceteBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpReceteBaslangic.Location = new System.Drawing.Point(95, 17);
      this.dtpReceteBaslangic.Name = "dtpReceteBaslangic";
      this.dtpReceteBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpReceteBaslangic.TabIndex = 1;
      // 
      // chkEldenleriAl
      // 
      this.chkEldenleriAl.AutoSize = true;
      this.chkEldenleriAl.Checked = true;
      this.chkEldenleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEldenleriAl.Location = new System.Drawing.Point(278, 56);
      this.chkEldenleriAl.Name = "chkEldenleriAl";
      this.chkEldenleriAl.Size = new System.Drawing.Size(113, 24);
      this.chkEldenleriAl.TabIndex = 5;
      this.chkEldenleriAl.Text = "Eldenleri Al";
      this.chkEldenleriAl.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 46);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(43, 20);
      this.label2.TabIndex = 0;
      this.label2.Text = "Bitiş";
      // 
      // chkReceteIlaclariAl
      // 
      this.chkReceteIlaclariAl.AutoSize = true;
      this.chkReceteIlaclariAl.Checked = true;
      this.chkReceteIlaclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkReceteIlaclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkReceteIlaclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkReceteIlaclariAl.Location = new System.Drawing.Point(278, 33);
      this.chkReceteIlaclariAl.Name = "chkReceteIlaclariAl";
      this.chkReceteIlaclariAl.Size = new System.Drawing.Size(168, 24);
      this.chkReceteIlaclariAl.TabIndex = 4;
      this.chkReceteIlaclariAl.Text = "Reçete İlaçlarını Al";
      this.chkReceteIlaclariAl.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(83, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Başlangıç";
      // 
      // chkReceteleriAl
      // 
      this.chkReceteleriAl.AutoSize = true;
      this.chkReceteleriAl.Checked = true;
      this.chkReceteleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkReceteleriAl.Location = new System.Drawing.Point(278, 12);
      this.chkReceteleriAl.Name = "chkReceteleriAl";
      this.chkReceteleriAl.Size = new System.Drawing.Size(130, 24);
      this.chkReceteleriAl.TabIndex = 3;
      this.chkReceteleriAl.Text = "Reçeteleri AL";
      this.chkReceteleriAl.UseVisualStyleBackColor = true;
      // 
      // tabTebeos_ex
      // 
      this.tabTebeos_ex.ContextMenuStrip = this.contextMenuStrip1;
      this.tabTebeos_ex.Controls.Add(this.lblTBToplam);
      this.tabTebeos_ex.Controls.Add(this.lblTBSayi);
      this.tabTebeos_ex.Controls.Add(this.chkTBTemizle);
      this.tabTebeos_ex.Controls.Add(this.chkTBHastalariSilme);
      this.tabTebeos_ex.Controls.Add(this.groupBox5);
      this.tabTebeos_ex.Controls.Add(this.groupBox6);
      this.tabTebeos_ex.Controls.Add(this.lblTebeosZaman);
      this.tabTebeos_ex.Controls.Add(this.btnTebeosAktar);
      this.tabTebeos_ex.Controls.Add(this.label9);
      this.tabTebeos_ex.Controls.Add(this.label10);
      this.tabTebeos_ex.Controls.Add(this.txtTBConnectionString);
      this.tabTebeos_ex.Controls.Add(this.txtTBSelravikConnectionString);
      this.tabTebeos_ex.Controls.Add(this.groupBox4);
      this.tabTebeos_ex.Location = new System.Drawing.Point(4, 22);
      this.tabTebeos_ex.Name = "tabTebeos_ex";
      this.tabTebeos_ex.Padding = new System.Windows.Forms.Padding(3);
      this.tabTebeos_ex.Size = new System.Drawing.Size(786, 318);
      this.tabTebeos_ex.TabIndex = 1;
      this.tabTebeos_ex.Text = "Tebeos_ex";
      this.tabTebeos_ex.UseVisualStyleBackColor = true;
      // 
      // lblTBToplam
      // 
      this.lblTBToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblTBToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblTBToplam.Location = new System.Drawing.Point(6, 230);
      this.lblTBToplam.Name = "lblTBToplam";
      this.lblTBToplam.Size = new System.Drawing.Size(232, 39);
      this.lblTBToplam.TabIndex = 23;
      this.lblTBToplam.Text = "0";
      this.lblTBToplam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblTBSayi
      // 
      this.lblTBSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblTBSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblTBSayi.Location = new System.Drawing.Point(6, 275);
      this.lblTBSayi.Name = "lblTBSayi";
      this.lblTBSayi.Size = new System.Drawing.Size(232, 40);
      this.lblTBSayi.TabIndex = 24;
      this.lblTBSayi.Text = "0";
      this.lblTBSayi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chkTBTemizle
      // 
      this.chkTBTemizle.AutoSize = true;
      this.chkTBTemizle.Checked = true;
      this.chkTBTemizle.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBTemizle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBTemizle.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBTemizle.Location = new System.Drawing.Point(253, 270);
      this.chkTBTemizle.Name = "chkTBTemizle";
      this.chkTBTemizle.Size = new System.Drawing.Size(153, 24);
      this.chkTBTemizle.TabIndex = 22;
      this.chkTBTemizle.Text = "Temizle (önemli)";
      this.chkTBTemizle.UseVisualStyleBackColor = true;
      this.chkTBTemizle.Visible = false;
      // 
      // chkTBHastalariSilme
      // 
      this.chkTBHastalariSilme.AutoSize = true;
      this.chkTBHastalariSilme.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBHastalariSilme.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBHastalariSilme.Location = new System.Drawing.Point(253, 250);
      this.chkTBHastalariSilme.Name = "chkTBHastalariSilme";
      this.chkTBHastalariSilme.Size = new System.Drawing.Size(143, 24);
      this.chkTBHastalariSilme.TabIndex = 21;
      this.chkTBHastalariSilme.Text = "Hastaları Silme";
      this.chkTBHastalariSilme.UseVisualStyleBackColor = true;
      this.chkTBHastalariSilme.Visible = false;
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.dtpTBFaturaBitis);
      this.groupBox5.Controls.Add(this.dtpTBFaturaBaslangic);
      this.groupBox5.Controls.Add(this.chkTBEmanetleriAl);
      this.groupBox5.Controls.Add(this.label7);
      this.groupBox5.Controls.Add(this.chkTBRctKarekodBagla);
      this.groupBox5.Controls.Add(this.label8);
      this.groupBox5.Controls.Add(this.chkTBFaturalariAl);
      this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox5.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox5.Location = new System.Drawing.Point(244, 162);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(536, 84);
      this.groupBox5.TabIndex = 19;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Faturalar";
      // 
      // dtpTBFaturaBitis
      // 
      this.dtpTBFaturaBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBFaturaBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBFaturaBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpTBFaturaBitis.Enabled = false;
      this.dtpTBFaturaBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpTBFaturaBitis.Location = new System.Drawing.Point(95, 48);
      this.dtpTBFaturaBitis.Name = "dtpTBFaturaBitis";
      this.dtpTBFaturaBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpTBFaturaBitis.TabIndex = 1;
      // 
      // dtpTBFaturaBaslangic
      // 
      this.dtpTBFaturaBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBFaturaBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBFaturaBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpTBFaturaBaslangic.Enabled = false;
      this.dtpTBFaturaBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpTBFaturaBaslangic.Location = new System.Drawing.Point(95, 19);
      this.dtpTBFaturaBaslangic.Name = "dtpTBFaturaBaslangic";
      this.dtpTBFaturaBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpTBFaturaBaslangic.TabIndex = 0;
      // 
      // chkTBEmanetleriAl
      // 
      this.chkTBEmanetleriAl.AutoSize = true;
      this.chkTBEmanetleriAl.Checked = true;
      this.chkTBEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBEmanetleriAl.Location = new System.Drawing.Point(278, 54);
      this.chkTBEmanetleriAl.Name = "chkTBEmanetleriAl";
      this.chkTBEmanetleriAl.Size = new System.Drawing.Size(128, 24);
      this.chkTBEmanetleriAl.TabIndex = 4;
      this.chkTBEmanetleriAl.Text = "Emanetleri Al";
      this.chkTBEmanetleriAl.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(6, 49);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(43, 20);
      this.label7.TabIndex = 0;
      this.label7.Text = "Bitiş";
      // 
      // chkTBRctKarekodBagla
      // 
      this.chkTBRctKarekodBagla.AutoSize = true;
      this.chkTBRctKarekodBagla.Enabled = false;
      this.chkTBRctKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBRctKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBRctKarekodBagla.Location = new System.Drawing.Point(278, 33);
      this.chkTBRctKarekodBagla.Name = "chkTBRctKarekodBagla";
      this.chkTBRctKarekodBagla.Size = new System.Drawing.Size(168, 24);
      this.chkTBRctKarekodBagla.TabIndex = 3;
      this.chkTBRctKarekodBagla.Text = "Rçt Karekod Bağla";
      this.chkTBRctKarekodBagla.UseVisualStyleBackColor = true;
      this.chkTBRctKarekodBagla.Visible = false;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(6, 24);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(83, 20);
      this.label8.TabIndex = 0;
      this.label8.Text = "Başlangıç";
      // 
      // chkTBFaturalariAl
      // 
      this.chkTBFaturalariAl.AutoSize = true;
      this.chkTBFaturalariAl.Enabled = false;
      this.chkTBFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBFaturalariAl.Location = new System.Drawing.Point(278, 12);
      this.chkTBFaturalariAl.Name = "chkTBFaturalariAl";
      this.chkTBFaturalariAl.Size = new System.Drawing.Size(119, 24);
      this.chkTBFaturalariAl.TabIndex = 2;
      this.chkTBFaturalariAl.Text = "Faturaları Al";
      this.chkTBFaturalariAl.UseVisualStyleBackColor = true;
      this.chkTBFaturalariAl.Visible = false;
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.dtpTBReceteBitis);
      this.groupBox6.Controls.Add(this.chkTBEldenIlacAl);
      this.groupBox6.Controls.Add(this.dtpTBReceteBaslangic);
      this.groupBox6.Controls.Add(this.chkTBEldenleriAl);
      this.groupBox6.Controls.Add(this.label11);
      this.groupBox6.Controls.Add(this.chkTBReceteIlacAl);
      this.groupBox6.Controls.Add(this.label12);
      this.groupBox6.Controls.Add(this.chkTBReceteleriAl);
      this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox6.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox6.Location = new System.Drawing.Point(244, 58);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(536, 104);
      this.groupBox6.TabIndex = 20;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "Reçete";
      // 
      // dtpTBReceteBitis
      // 
      this.dtpTBReceteBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBReceteBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBReceteBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpTBReceteBitis.Enabled = false;
      this.dtpTBReceteBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpTBReceteBitis.Location = new System.Drawing.Point(95, 45);
      this.dtpTBReceteBitis.Name = "dtpTBReceteBitis";
      this.dtpTBReceteBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpTBReceteBitis.TabIndex = 2;
      // 
      // chkTBEldenIlacAl
      // 
      this.chkTBEldenIlacAl.AutoSize = true;
      this.chkTBEldenIlacAl.Enabled = false;
      this.chkTBEldenIlacAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBEldenIlacAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBEldenIlacAl.Location = new System.Drawing.Point(278, 78);
      this.chkTBEldenIlacAl.Name = "chkTBEldenIlacAl";
      this.chkTBEldenIlacAl.Size = new System.Drawing.Size(157, 24);
      this.chkTBEldenIlacAl.TabIndex = 6;
      this.chkTBEldenIlacAl.Text = "Elden İlaçlarını Al";
      this.chkTBEldenIlacAl.UseVisualStyleBackColor = true;
      this.chkTBEldenIlacAl.Visible = false;
      // 
      // dtpTBReceteBaslangic
      // 
      this.dtpTBReceteBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBReceteBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpTBReceteBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpTBReceteBaslangic.Enabled = false;
      this.dtpTBReceteBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpTBReceteBaslangic.Location = new System.Drawing.Point(95, 17);
      this.dtpTBReceteBaslangic.Name = "dtpTBReceteBaslangic";
      this.dtpTBReceteBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpTBReceteBaslangic.TabIndex = 1;
      // 
      // chkTBEldenleriAl
      // 
      this.chkTBEldenleriAl.AutoSize = true;
      this.chkTBEldenleriAl.Enabled = false;
      this.chkTBEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBEldenleriAl.Location = new System.Drawing.Point(278, 56);
      this.chkTBEldenleriAl.Name = "chkTBEldenleriAl";
      this.chkTBEldenleriAl.Size = new System.Drawing.Size(113, 24);
      this.chkTBEldenleriAl.TabIndex = 5;
      this.chkTBEldenleriAl.Text = "Eldenleri Al";
      this.chkTBEldenleriAl.UseVisualStyleBackColor = true;
      this.chkTBEldenleriAl.Visible = false;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(6, 46);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(43, 20);
      this.label11.TabIndex = 0;
      this.label11.Text = "Bitiş";
      // 
      // chkTBReceteIlacAl
      // 
      this.chkTBReceteIlacAl.AutoSize = true;
      this.chkTBReceteIlacAl.Enabled = false;
      this.chkTBReceteIlacAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBReceteIlacAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBReceteIlacAl.Location = new System.Drawing.Point(278, 33);
      this.chkTBReceteIlacAl.Name = "chkTBReceteIlacAl";
      this.chkTBReceteIlacAl.Size = new System.Drawing.Size(168, 24);
      this.chkTBReceteIlacAl.TabIndex = 4;
      this.chkTBReceteIlacAl.Text = "Reçete İlaçlarını Al";
      this.chkTBReceteIlacAl.UseVisualStyleBackColor = true;
      this.chkTBReceteIlacAl.Visible = false;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(6, 22);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(83, 20);
      this.label12.TabIndex = 0;
      this.label12.Text = "Başlangıç";
      // 
      // chkTBReceteleriAl
      // 
      this.chkTBReceteleriAl.AutoSize = true;
      this.chkTBReceteleriAl.Enabled = false;
      this.chkTBReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBReceteleriAl.Location = new System.Drawing.Point(278, 12);
      this.chkTBReceteleriAl.Name = "chkTBReceteleriAl";
      this.chkTBReceteleriAl.Size = new System.Drawing.Size(130, 24);
      this.chkTBReceteleriAl.TabIndex = 3;
      this.chkTBReceteleriAl.Text = "Reçeteleri AL";
      this.chkTBReceteleriAl.UseVisualStyleBackColor = true;
      this.chkTBReceteleriAl.Visible = false;
      // 
      // lblTebeosZaman
      // 
      this.lblTebeosZaman.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
      this.lblTebeosZaman.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblTebeosZaman.Location = new System.Drawing.Point(537, 272);
      this.lblTebeosZaman.Name = "lblTebeosZaman";
      this.lblTebeosZaman.Size = new System.Drawing.Size(111, 40);
      this.lblTebeosZaman.TabIndex = 18;
      this.lblTebeosZaman.Text = "00:00:00";
      this.lblTebeosZaman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnTebeosAktar
      // 
      this.btnTebeosAktar.BackColor = System.Drawing.Color.White;
      this.btnTebeosAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.btnTebeosAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.btnTebeosAktar.Location = new System.Drawing.Point(654, 269);
      this.btnTebeosAktar.Name = "btnTebeosAktar";
      this.btnTebeosAktar.Size = new System.Drawing.Size(126, 43);
      this.btnTebeosAktar.TabIndex = 17;
      this.btnTebeosAktar.Text = "Aktarıma Başla";
      this.btnTebeosAktar.UseVisualStyleBackColor = false;
      this.btnTebeosAktar.Click += new System.EventHandler(this.btnTebeosAktar_Click);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label9.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label9.Location = new System.Drawing.Point(242, 7);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(62, 16);
      this.label9.TabIndex = 15;
      this.label9.Text = "Tebeos";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label10.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label10.Location = new System.Drawing.Point(242, 32);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(60, 16);
      this.label10.TabIndex = 16;
      this.label10.Text = "Selravik";
      // 
      // txtTBConnectionString
      // 
      this.txtTBConnectionString.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtTBConnectionString.Location = new System.Drawing.Point(309, 6);
      this.txtTBConnectionString.Name = "txtTBConnectionString";
      this.txtTBConnectionString.Size = new System.Drawing.Size(471, 20);
      this.txtTBConnectionString.TabIndex = 13;
      this.txtTBConnectionString.Text = "Server=.\\BOTANIKSQL;Database=Tebeos;Integrated Security=true;Min Pool Size = 0;Ma" +
    "x Pool Size=200\r\n\r\n";
      this.txtTBConnectionString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // txtTBSelravikConnectionString
      // 
      this.txtTBSelravikConnectionString.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtTBSelravikConnectionString.Location = new System.Drawing.Point(308, 32);
      this.txtTBSelravikConnectionString.Name = "txtTBSelravikConnectionString";
      this.txtTBSelravikConnectionString.Size = new System.Drawing.Size(472, 20);
      this.txtTBSelravikConnectionString.TabIndex = 14;
      this.txtTBSelravikConnectionString.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=PASSWORD_PLACEHOLDER;Min Pool Size = 0;Max Pool Si" +
    "ze=200\r\n";
      this.txtTBSelravikConnectionString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.chkTBStoklariAl);
      this.groupBox4.Controls.Add(this.chkTBDoktorAl);
      this.groupBox4.Controls.Add(this.chkTBBorclariAl);
      this.groupBox4.Controls.Add(this.chkTBVeritabaniSifirlansin);
      this.groupBox4.Controls.Add(this.chkTBKendimiAl);
      this.groupBox4.Controls.Add(this.chkTBHastalariAl);
      this.groupBox4.Controls.Add(this.chkTBDepolariAl);
      this.groupBox4.Controls.Add(this.chkTBEczaneleriAl);
      this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox4.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox4.Location = new System.Drawing.Point(6, 6);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(232, 225);
      this.groupBox4.TabIndex = 8;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Genel";
      // 
      // chkTBStoklariAl
      // 
      this.chkTBStoklariAl.AutoSize = true;
      this.chkTBStoklariAl.Checked = true;
      this.chkTBStoklariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBStoklariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBStoklariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBStoklariAl.Location = new System.Drawing.Point(6, 189);
      this.chkTBStoklariAl.Name = "chkTBStoklariAl";
      this.chkTBStoklariAl.Size = new System.Drawing.Size(104, 24);
      this.chkTBStoklariAl.TabIndex = 8;
      this.chkTBStoklariAl.Text = "Stokları Al";
      this.chkTBStoklariAl.UseVisualStyleBackColor = true;
      // 
      // chkTBDoktorAl
      // 
      this.chkTBDoktorAl.AutoSize = true;
      this.chkTBDoktorAl.Checked = true;
      this.chkTBDoktorAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBDoktorAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBDoktorAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBDoktorAl.Location = new System.Drawing.Point(6, 167);
      this.chkTBDoktorAl.Name = "chkTBDoktorAl";
      this.chkTBDoktorAl.Size = new System.Drawing.Size(98, 24);
      this.chkTBDoktorAl.TabIndex = 5;
      this.chkTBDoktorAl.Text = "Doktor Al";
      this.chkTBDoktorAl.UseVisualStyleBackColor = true;
      // 
      // chkTBBorclariAl
      // 
      this.chkTBBorclariAl.AutoSize = true;
      this.chkTBBorclariAl.Checked = true;
      this.chkTBBorclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBBorclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBBorclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBBorclariAl.Location = new System.Drawing.Point(6, 143);
      this.chkTBBorclariAl.Name = "chkTBBorclariAl";
      this.chkTBBorclariAl.Size = new System.Drawing.Size(107, 24);
      this.chkTBBorclariAl.TabIndex = 4;
      this.chkTBBorclariAl.Text = "Borçları Al";
      this.chkTBBorclariAl.UseVisualStyleBackColor = true;
      // 
      // chkTBVeritabaniSifirlansin
      // 
      this.chkTBVeritabaniSifirlansin.AutoSize = true;
      this.chkTBVeritabaniSifirlansin.Checked = true;
      this.chkTBVeritabaniSifirlansin.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBVeritabaniSifirlansin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBVeritabaniSifirlansin.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBVeritabaniSifirlansin.Location = new System.Drawing.Point(6, 23);
      this.chkTBVeritabaniSifirlansin.Name = "chkTBVeritabaniSifirlansin";
      this.chkTBVeritabaniSifirlansin.Size = new System.Drawing.Size(182, 24);
      this.chkTBVeritabaniSifirlansin.TabIndex = 0;
      this.chkTBVeritabaniSifirlansin.Text = "Veritabanı Sıfırlansın";
      this.chkTBVeritabaniSifirlansin.UseVisualStyleBackColor = true;
      // 
      // chkTBKendimiAl
      // 
      this.chkTBKendimiAl.AutoSize = true;
      this.chkTBKendimiAl.Checked = true;
      this.chkTBKendimiAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBKendimiAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBKendimiAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBKendimiAl.Location = new System.Drawing.Point(6, 47);
      this.chkTBKendimiAl.Name = "chkTBKendimiAl";
      this.chkTBKendimiAl.Size = new System.Drawing.Size(108, 24);
      this.chkTBKendimiAl.TabIndex = 0;
      this.chkTBKendimiAl.Text = "Kendimi Al";
      this.chkTBKendimiAl.UseVisualStyleBackColor = true;
      // 
      // chkTBHastalariAl
      // 
      this.chkTBHastalariAl.AutoSize = true;
      this.chkTBHastalariAl.Checked = true;
      this.chkTBHastalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBHastalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBHastalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBHastalariAl.Location = new System.Drawing.Point(6, 71);
      this.chkTBHastalariAl.Name = "chkTBHastalariAl";
      this.chkTBHastalariAl.Size = new System.Drawing.Size(116, 24);
      this.chkTBHastalariAl.TabIndex = 0;
      this.chkTBHastalariAl.Text = "Hastaları Al";
      this.chkTBHastalariAl.UseVisualStyleBackColor = true;
      // 
      // chkTBDepolariAl
      // 
      this.chkTBDepolariAl.AutoSize = true;
      this.chkTBDepolariAl.Checked = true;
      this.chkTBDepolariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBDepolariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBDepolariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBDepolariAl.Location = new System.Drawing.Point(6, 95);
      this.chkTBDepolariAl.Name = "chkTBDepolariAl";
      this.chkTBDepolariAl.Size = new System.Drawing.Size(111, 24);
      this.chkTBDepolariAl.TabIndex = 0;
      this.chkTBDepolariAl.Text = "Depoları Al";
      this.chkTBDepolariAl.UseVisualStyleBackColor = true;
      // 
      // chkTBEczaneleriAl
      // 
      this.chkTBEczaneleriAl.AutoSize = true;
      this.chkTBEczaneleriAl.Checked = true;
      this.chkTBEczaneleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTBEczaneleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkTBEczaneleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkTBEczaneleriAl.Location = new System.Drawing.Point(6, 119);
      this.chkTBEczaneleriAl.Name = "chkTBEczaneleriAl";
      this.chkTBEczaneleriAl.Size = new System.Drawing.Size(127, 24);
      this.chkTBEczaneleriAl.TabIndex = 0;
      this.chkTBEczaneleriAl.Text = "Eczaneleri Al";
      this.chkTBEczaneleriAl.UseVisualStyleBackColor = true;
      // 
      // tabFarmakom_ex
      // 
      this.tabFarmakom_ex.ContextMenuStrip = this.contextMenuStrip1;
      this.tabFarmakom_ex.Controls.Add(this.chkFMFiyatlariAl);
      this.tabFarmakom_ex.Controls.Add(this.label13);
      this.tabFarmakom_ex.Controls.Add(this.label14);
      this.tabFarmakom_ex.Controls.Add(this.txtFarmakomConnectionString);
      this.tabFarmakom_ex.Controls.Add(this.txtFMSelravikConnectionString);
      this.tabFarmakom_ex.Controls.Add(this.lblFMToplam);
      this.tabFarmakom_ex.Controls.Add(this.lblFMSayi);
      this.tabFarmakom_ex.Controls.Add(this.lblFMZaman);
      this.tabFarmakom_ex.Controls.Add(this.chkFMHastalariSilme);
      this.tabFarmakom_ex.Controls.Add(this.btnFarmakomAktar);
      this.tabFarmakom_ex.Controls.Add(this.groupBox7);
      this.tabFarmakom_ex.Controls.Add(this.groupBox8);
      this.tabFarmakom_ex.Controls.Add(this.groupBox9);
      this.tabFarmakom_ex.Location = new System.Drawing.Point(4, 22);
      this.tabFarmakom_ex.Name = "tabFarmakom_ex";
      this.tabFarmakom_ex.Padding = new System.Windows.Forms.Padding(3);
      this.tabFarmakom_ex.Size = new System.Drawing.Size(786, 318);
      this.tabFarmakom_ex.TabIndex = 2;
      this.tabFarmakom_ex.Text = "Farmakom_ex";
      this.tabFarmakom_ex.UseVisualStyleBackColor = true;
      // 
      // chkFMFiyatlariAl
      // 
      this.chkFMFiyatlariAl.AutoSize = true;
      this.chkFMFiyatlariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMFiyatlariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMFiyatlariAl.Location = new System.Drawing.Point(252, 278);
      this.chkFMFiyatlariAl.Name = "chkFMFiyatlariAl";
      this.chkFMFiyatlariAl.Size = new System.Drawing.Size(158, 24);
      this.chkFMFiyatlariAl.TabIndex = 22;
      this.chkFMFiyatlariAl.Text = "Fiyatları Güncelle";
      this.chkFMFiyatlariAl.UseVisualStyleBackColor = true;
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label13.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label13.Location = new System.Drawing.Point(228, 6);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(81, 16);
      this.label13.TabIndex = 19;
      this.label13.Text = "Farmakom";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label14.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label14.Location = new System.Drawing.Point(247, 31);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(60, 16);
      this.label14.TabIndex = 20;
      this.label14.Text = "Selravik";
      // 
      // txtFarmakomConnectionString
      // 
      this.txtFarmakomConnectionString.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtFarmakomConnectionString.Location = new System.Drawing.Point(310, 5);
      this.txtFarmakomConnectionString.Name = "txtFarmakomConnectionString";
      this.txtFarmakomConnectionString.Size = new System.Drawing.Size(471, 20);
      this.txtFarmakomConnectionString.TabIndex = 17;
      this.txtFarmakomConnectionString.Text = "Server=.\\FARMASQL;Database=ONLINE17;Integrated Security=true;Min Pool Size = 0;M" +
    "ax Pool Size=200\r\n\r\n";
      this.txtFarmakomConnectionString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // txtFMSelravikConnectionString
      // 
      this.txtFMSelravikConnectionString.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtFMSelravikConnectionString.Location = new System.Drawing.Point(309, 31);
      this.txtFMSelravikConnectionString.Name = "txtFMSelravikConnectionString";
      this.txtFMSelravikConnectionString.Size = new System.Drawing.Size(472, 20);
      this.txtFMSelravikConnectionString.TabIndex = 18;
      this.txtFMSelravikConnectionString.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=PASSWORD_PLACEHOLDER;Min Pool Size = 0;Max Pool Si" +
    "ze=200\r\n";
      this.txtFMSelravikConnectionString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // lblFMToplam
      // 
      this.lblFMToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblFMToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblFMToplam.Location = new System.Drawing.Point(5, 229);
      this.lblFMToplam.Name = "lblFMToplam";
      this.lblFMToplam.Size = new System.Drawing.Size(232, 39);
      this.lblFMToplam.TabIndex = 14;
      this.lblFMToplam.Text = "0";
      this.lblFMToplam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblFMSayi
      // 
      this.lblFMSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblFMSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblFMSayi.Location = new System.Drawing.Point(5, 274);
      this.lblFMSayi.Name = "lblFMSayi";
      this.lblFMSayi.Size = new System.Drawing.Size(232, 40);
      this.lblFMSayi.TabIndex = 15;
      this.lblFMSayi.Text = "0";
      this.lblFMSayi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblFMZaman
      // 
      this.lblFMZaman.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
      this.lblFMZaman.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblFMZaman.Location = new System.Drawing.Point(528, 271);
      this.lblFMZaman.Name = "lblFMZaman";
      this.lblFMZaman.Size = new System.Drawing.Size(111, 40);
      this.lblFMZaman.TabIndex = 16;
      this.lblFMZaman.Text = "00:00:00";
      this.lblFMZaman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chkFMHastalariSilme
      // 
      this.chkFMHastalariSilme.AutoSize = true;
      this.chkFMHastalariSilme.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMHastalariSilme.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMHastalariSilme.Location = new System.Drawing.Point(252, 258);
      this.chkFMHastalariSilme.Name = "chkFMHastalariSilme";
      this.chkFMHastalariSilme.Size = new System.Drawing.Size(143, 24);
      this.chkFMHastalariSilme.TabIndex = 12;
      this.chkFMHastalariSilme.Text = "Hastaları Silme";
      this.chkFMHastalariSilme.UseVisualStyleBackColor = true;
      // 
      // btnFarmakomAktar
      // 
      this.btnFarmakomAktar.BackColor = System.Drawing.Color.White;
      this.btnFarmakomAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.btnFarmakomAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.btnFarmakomAktar.Location = new System.Drawing.Point(645, 268);
      this.btnFarmakomAktar.Name = "btnFarmakomAktar";
      this.btnFarmakomAktar.Size = new System.Drawing.Size(126, 43);
      this.btnFarmakomAktar.TabIndex = 13;
      this.btnFarmakomAktar.Text = "Aktarıma Başla";
      this.btnFarmakomAktar.UseVisualStyleBackColor = false;
      this.btnFarmakomAktar.Click += new System.EventHandler(this.btnFarmakomAktar_Click);
      // 
      // groupBox7
      // 
      this.groupBox7.Controls.Add(this.chkFMKKsizStokAl);
      this.groupBox7.Controls.Add(this.chkFMVeritabaniSifirlansin);
      this.groupBox7.Controls.Add(this.chkFMKendimiAl);
      this.groupBox7.Controls.Add(this.chkFMHastalariAl);
      this.groupBox7.Controls.Add(this.chkFMBorclariAl);
      this.groupBox7.Controls.Add(this.chkFMKarekodlariAl);
      this.groupBox7.Controls.Add(this.chkFMDoktorAl);
      this.groupBox7.Controls.Add(this.chkFMDepolariAL);
      this.groupBox7.Controls.Add(this.chkFMEczaneleriAl);
      this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox7.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox7.Location = new System.Drawing.Point(5, 5);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(232, 225);
      this.groupBox7.TabIndex = 9;
      this.groupBox7.TabStop = false;
      this.groupBox7.Text = "Genel";
      // 
      // chkFMKKsizStokAl
      // 
      this.chkFMKKsizStokAl.AutoSize = true;
      this.chkFMKKsizStokAl.Checked = true;
      this.chkFMKKsizStokAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMKKsizStokAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMKKsizStokAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMKKsizStokAl.Location = new System.Drawing.Point(6, 184);
      this.chkFMKKsizStokAl.Name = "chkFMKKsizStokAl";
      this.chkFMKKsizStokAl.Size = new System.Drawing.Size(220, 24);
      this.chkFMKKsizStokAl.TabIndex = 21;
      this.chkFMKKsizStokAl.Text = "KK\'sız Stok ve Fiyatları Al";
      this.chkFMKKsizStokAl.UseVisualStyleBackColor = true;
      // 
      // chkFMVeritabaniSifirlansin
      // 
      this.chkFMVeritabaniSifirlansin.AutoSize = true;
      this.chkFMVeritabaniSifirlansin.Checked = true;
      this.chkFMVeritabaniSifirlansin.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMVeritabaniSifirlansin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMVeritabaniSifirlansin.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMVeritabaniSifirlansin.Location = new System.Drawing.Point(6, 23);
      this.chkFMVeritabaniSifirlansin.Name = "chkFMVeritabaniSifirlansin";
      this.chkFMVeritabaniSifirlansin.Size = new System.Drawing.Size(182, 24);
      this.chkFMVeritabaniSifirlansin.TabIndex = 0;
      this.chkFMVeritabaniSifirlansin.Text = "Veritabanı Sıfırlansın";
      this.chkFMVeritabaniSifirlansin.UseVisualStyleBackColor = true;
      // 
      // chkFMKendimiAl
      // 
      this.chkFMKendimiAl.AutoSize = true;
      this.chkFMKendimiAl.Checked = true;
      this.chkFMKendimiAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMKendimiAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMKendimiAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMKendimiAl.Location = new System.Drawing.Point(6, 42);
      this.chkFMKendimiAl.Name = "chkFMKendimiAl";
      this.chkFMKendimiAl.Size = new System.Drawing.Size(108, 24);
      this.chkFMKendimiAl.TabIndex = 1;
      this.chkFMKendimiAl.Text = "Kendimi Al";
      this.chkFMKendimiAl.UseVisualStyleBackColor = true;
      // 
      // chkFMHastalariAl
      // 
      this.chkFMHastalariAl.AutoSize = true;
      this.chkFMHastalariAl.Checked = true;
      this.chkFMHastalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMHastalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMHastalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMHastalariAl.Location = new System.Drawing.Point(6, 62);
      this.chkFMHastalariAl.Name = "chkFMHastalariAl";
      this.chkFMHastalariAl.Size = new System.Drawing.Size(116, 24);
      this.chkFMHastalariAl.TabIndex = 2;
      this.chkFMHastalariAl.Text = "Hastaları Al";
      this.chkFMHastalariAl.UseVisualStyleBackColor = true;
      // 
      // chkFMBorclariAl
      // 
      this.chkFMBorclariAl.AutoSize = true;
      this.chkFMBorclariAl.Checked = true;
      this.chkFMBorclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMBorclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMBorclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMBorclariAl.Location = new System.Drawing.Point(6, 123);
      this.chkFMBorclariAl.Name = "chkFMBorclariAl";
      this.chkFMBorclariAl.Size = new System.Drawing.Size(107, 24);
      this.chkFMBorclariAl.TabIndex = 3;
      this.chkFMBorclariAl.Text = "Borçları Al";
      this.chkFMBorclariAl.UseVisualStyleBackColor = true;
      // 
      // chkFMKarekodlariAl
      // 
      this.chkFMKarekodlariAl.AutoSize = true;
      this.chkFMKarekodlariAl.Checked = true;
      this.chkFMKarekodlariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMKarekodlariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMKarekodlariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMKarekodlariAl.Location = new System.Drawing.Point(6, 165);
      this.chkFMKarekodlariAl.Name = "chkFMKarekodlariAl";
      this.chkFMKarekodlariAl.Size = new System.Drawing.Size(132, 24);
      this.chkFMKarekodlariAl.TabIndex = 7;
      this.chkFMKarekodlariAl.Text = "Karekodları Al";
      this.chkFMKarekodlariAl.UseVisualStyleBackColor = true;
      // 
      // chkFMDoktorAl
      // 
      this.chkFMDoktorAl.AutoSize = true;
      this.chkFMDoktorAl.Checked = true;
      this.chkFMDoktorAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMDoktorAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMDoktorAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMDoktorAl.Location = new System.Drawing.Point(6, 144);
      this.chkFMDoktorAl.Name = "chkFMDoktorAl";
      this.chkFMDoktorAl.Size = new System.Drawing.Size(98, 24);
      this.chkFMDoktorAl.TabIndex = 4;
      this.chkFMDoktorAl.Text = "Doktor Al";
      this.chkFMDoktorAl.UseVisualStyleBackColor = true;
      // 
      // chkFMDepolariAL
      // 
      this.chkFMDepolariAL.AutoSize = true;
      this.chkFMDepolariAL.Checked = true;
      this.chkFMDepolariAL.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMDepolariAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMDepolariAL.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMDepolariAL.Location = new System.Drawing.Point(6, 82);
      this.chkFMDepolariAL.Name = "chkFMDepolariAL";
      this.chkFMDepolariAL.Size = new System.Drawing.Size(111, 24);
      this.chkFMDepolariAL.TabIndex = 5;
      this.chkFMDepolariAL.Text = "Depoları Al";
      this.chkFMDepolariAL.UseVisualStyleBackColor = true;
      // 
      // chkFMEczaneleriAl
      // 
      this.chkFMEczaneleriAl.AutoSize = true;
      this.chkFMEczaneleriAl.Checked = true;
      this.chkFMEczaneleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMEczaneleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMEczaneleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMEczaneleriAl.Location = new System.Drawing.Point(6, 102);
      this.chkFMEczaneleriAl.Name = "chkFMEczaneleriAl";
      this.chkFMEczaneleriAl.Size = new System.Drawing.Size(127, 24);
      this.chkFMEczaneleriAl.TabIndex = 6;
      this.chkFMEczaneleriAl.Text = "Eczaneleri Al";
      this.chkFMEczaneleriAl.UseVisualStyleBackColor = true;
      // 
      // groupBox8
      // 
      this.groupBox8.Controls.Add(this.dtpFMFaturaBitis);
      this.groupBox8.Controls.Add(this.dtpFMFaturaBaslangic);
      this.groupBox8.Controls.Add(this.chkFMEmanetleriAl);
      this.groupBox8.Controls.Add(this.label18);
      this.groupBox8.Controls.Add(this.chkFMReceteKarekodBagla);
      this.groupBox8.Controls.Add(this.label19);
      this.groupBox8.Controls.Add(this.chkFMFaturalariAl);
      this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox8.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox8.Location = new System.Drawing.Point(243, 170);
      this.groupBox8.Name = "groupBox8";
      this.groupBox8.Size = new System.Drawing.Size(528, 84);
      this.groupBox8.TabIndex = 10;
      this.groupBox8.TabStop = false;
      this.groupBox8.Text = "Faturalar";
      // 
      // dtpFMFaturaBitis
      // 
      this.dtpFMFaturaBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMFaturaBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMFaturaBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpFMFaturaBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFMFaturaBitis.Location = new System.Drawing.Point(95, 48);
      this.dtpFMFaturaBitis.Name = "dtpFMFaturaBitis";
      this.dtpFMFaturaBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpFMFaturaBitis.TabIndex = 1;
      // 
      // dtpFMFaturaBaslangic
      // 
      this.dtpFMFaturaBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMFaturaBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMFaturaBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpFMFaturaBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFMFaturaBaslangic.Location = new System.Drawing.Point(95, 19);
      this.dtpFMFaturaBaslangic.Name = "dtpFMFaturaBaslangic";
      this.dtpFMFaturaBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpFMFaturaBaslangic.TabIndex = 0;
      // 
      // chkFMEmanetleriAl
      // 
      this.chkFMEmanetleriAl.AutoSize = true;
      this.chkFMEmanetleriAl.Checked = true;
      this.chkFMEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFMEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMEmanetleriAl.Location = new System.Drawing.Point(278, 54);
      this.chkFMEmanetleriAl.Name = "chkFMEmanetleriAl";
      this.chkFMEmanetleriAl.Size = new System.Drawing.Size(128, 24);
      this.chkFMEmanetleriAl.TabIndex = 4;
      this.chkFMEmanetleriAl.Text = "Emanetleri Al";
      this.chkFMEmanetleriAl.UseVisualStyleBackColor = true;
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(6, 49);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(43, 20);
      this.label18.TabIndex = 0;
      this.label18.Text = "Bitiş";
      // 
      // chkFMReceteKarekodBagla
      // 
      this.chkFMReceteKarekodBagla.AutoSize = true;
      this.chkFMReceteKarekodBagla.Enabled = false;
      this.chkFMReceteKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMReceteKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMReceteKarekodBagla.Location = new System.Drawing.Point(278, 33);
      this.chkFMReceteKarekodBagla.Name = "chkFMReceteKarekodBagla";
      this.chkFMReceteKarekodBagla.Size = new System.Drawing.Size(168, 24);
      this.chkFMReceteKarekodBagla.TabIndex = 3;
      this.chkFMReceteKarekodBagla.Text = "Rçt Karekod Bağla";
      this.chkFMReceteKarekodBagla.UseVisualStyleBackColor = true;
      this.chkFMReceteKarekodBagla.Visible = false;
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(6, 24);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(83, 20);
      this.label19.TabIndex = 0;
      this.label19.Text = "Başlangıç";
      // 
      // chkFMFaturalariAl
      // 
      this.chkFMFaturalariAl.AutoSize = true;
      this.chkFMFaturalariAl.Enabled = false;
      this.chkFMFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMFaturalariAl.Location = new System.Drawing.Point(278, 12);
      this.chkFMFaturalariAl.Name = "chkFMFaturalariAl";
      this.chkFMFaturalariAl.Size = new System.Drawing.Size(119, 24);
      this.chkFMFaturalariAl.TabIndex = 2;
      this.chkFMFaturalariAl.Text = "Faturaları Al";
      this.chkFMFaturalariAl.UseVisualStyleBackColor = true;
      this.chkFMFaturalariAl.Visible = false;
      // 
      // groupBox9
      // 
      this.groupBox9.Controls.Add(this.dtpFMReceteBitis);
      this.groupBox9.Controls.Add(this.chkFMEldenIlaclariniAl);
      this.groupBox9.Controls.Add(this.dtpFMReceteBaslangic);
      this.groupBox9.Controls.Add(this.chkFMEldenleriAl);
      this.groupBox9.Controls.Add(this.label20);
      this.groupBox9.Controls.Add(this.chkFMReceteIlaclariniAl);
      this.groupBox9.Controls.Add(this.label21);
      this.groupBox9.Controls.Add(this.chkFMReceteleriAl);
      this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox9.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox9.Location = new System.Drawing.Point(243, 66);
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.Size = new System.Drawing.Size(528, 104);
      this.groupBox9.TabIndex = 11;
      this.groupBox9.TabStop = false;
      this.groupBox9.Text = "Reçete";
      // 
      // dtpFMReceteBitis
      // 
      this.dtpFMReceteBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMReceteBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMReceteBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpFMReceteBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFMReceteBitis.Location = new System.Drawing.Point(95, 45);
      this.dtpFMReceteBitis.Name = "dtpFMReceteBitis";
      this.dtpFMReceteBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpFMReceteBitis.TabIndex = 2;
      // 
      // chkFMEldenIlaclariniAl
      // 
      this.chkFMEldenIlaclariniAl.AutoSize = true;
      this.chkFMEldenIlaclariniAl.Enabled = false;
      this.chkFMEldenIlaclariniAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMEldenIlaclariniAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMEldenIlaclariniAl.Location = new System.Drawing.Point(278, 78);
      this.chkFMEldenIlaclariniAl.Name = "chkFMEldenIlaclariniAl";
      this.chkFMEldenIlaclariniAl.Size = new System.Drawing.Size(157, 24);
      this.chkFMEldenIlaclariniAl.TabIndex = 6;
      this.chkFMEldenIlaclariniAl.Text = "Elden İlaçlarını Al";
      this.chkFMEldenIlaclariniAl.UseVisualStyleBackColor = true;
      this.chkFMEldenIlaclariniAl.Visible = false;
      // 
      // dtpFMReceteBaslangic
      // 
      this.dtpFMReceteBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMReceteBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpFMReceteBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpFMReceteBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpFMReceteBaslangic.Location = new System.Drawing.Point(95, 17);
      this.dtpFMReceteBaslangic.Name = "dtpFMReceteBaslangic";
      this.dtpFMReceteBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpFMReceteBaslangic.TabIndex = 1;
      // 
      // chkFMEldenleriAl
      // 
      this.chkFMEldenleriAl.AutoSize = true;
      this.chkFMEldenleriAl.Enabled = false;
      this.chkFMEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMEldenleriAl.Location = new System.Drawing.Point(278, 56);
      this.chkFMEldenleriAl.Name = "chkFMEldenleriAl";
      this.chkFMEldenleriAl.Size = new System.Drawing.Size(113, 24);
      this.chkFMEldenleriAl.TabIndex = 5;
      this.chkFMEldenleriAl.Text = "Eldenleri Al";
      this.chkFMEldenleriAl.UseVisualStyleBackColor = true;
      this.chkFMEldenleriAl.Visible = false;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(6, 46);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(43, 20);
      this.label20.TabIndex = 0;
      this.label20.Text = "Bitiş";
      // 
      // chkFMReceteIlaclariniAl
      // 
      this.chkFMReceteIlaclariniAl.AutoSize = true;
      this.chkFMReceteIlaclariniAl.Enabled = false;
      this.chkFMReceteIlaclariniAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMReceteIlaclariniAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMReceteIlaclariniAl.Location = new System.Drawing.Point(278, 33);
      this.chkFMReceteIlaclariniAl.Name = "chkFMReceteIlaclariniAl";
      this.chkFMReceteIlaclariniAl.Size = new System.Drawing.Size(168, 24);
      this.chkFMReceteIlaclariniAl.TabIndex = 4;
      this.chkFMReceteIlaclariniAl.Text = "Reçete İlaçlarını Al";
      this.chkFMReceteIlaclariniAl.UseVisualStyleBackColor = true;
      this.chkFMReceteIlaclariniAl.Visible = false;
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(6, 22);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(83, 20);
      this.label21.TabIndex = 0;
      this.label21.Text = "Başlangıç";
      // 
      // chkFMReceteleriAl
      // 
      this.chkFMReceteleriAl.AutoSize = true;
      this.chkFMReceteleriAl.Enabled = false;
      this.chkFMReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkFMReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkFMReceteleriAl.Location = new System.Drawing.Point(278, 12);
      this.chkFMReceteleriAl.Name = "chkFMReceteleriAl";
      this.chkFMReceteleriAl.Size = new System.Drawing.Size(130, 24);
      this.chkFMReceteleriAl.TabIndex = 3;
      this.chkFMReceteleriAl.Text = "Reçeteleri AL";
      this.chkFMReceteleriAl.UseVisualStyleBackColor = true;
      this.chkFMReceteleriAl.Visible = false;
      // 
      // tabEbilgi_ex
      // 
      this.tabEbilgi_ex.Controls.Add(this.lblEBToplam);
      this.tabEbilgi_ex.Controls.Add(this.lblEBSayi);
      this.tabEbilgi_ex.Controls.Add(this.chkEBTemizle);
      this.tabEbilgi_ex.Controls.Add(this.chkEBHastalariSilme);
      this.tabEbilgi_ex.Controls.Add(this.groupBox11);
      this.tabEbilgi_ex.Controls.Add(this.groupBox12);
      this.tabEbilgi_ex.Controls.Add(this.lblEBSure);
      this.tabEbilgi_ex.Controls.Add(this.btnEBAktar);
      this.tabEbilgi_ex.Controls.Add(this.label27);
      this.tabEbilgi_ex.Controls.Add(this.label28);
      this.tabEbilgi_ex.Controls.Add(this.textBox1);
      this.tabEbilgi_ex.Controls.Add(this.textBox2);
      this.tabEbilgi_ex.Controls.Add(this.groupBox10);
      this.tabEbilgi_ex.Location = new System.Drawing.Point(4, 22);
      this.tabEbilgi_ex.Name = "tabEbilgi_ex";
      this.tabEbilgi_ex.Padding = new System.Windows.Forms.Padding(3);
      this.tabEbilgi_ex.Size = new System.Drawing.Size(786, 318);
      this.tabEbilgi_ex.TabIndex = 3;
      this.tabEbilgi_ex.Text = "E-Bilgi_ex";
      this.tabEbilgi_ex.UseVisualStyleBackColor = true;
      // 
      // lblEBToplam
      // 
      this.lblEBToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblEBToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblEBToplam.Location = new System.Drawing.Point(6, 229);
      this.lblEBToplam.Name = "lblEBToplam";
      this.lblEBToplam.Size = new System.Drawing.Size(232, 39);
      this.lblEBToplam.TabIndex = 35;
      this.lblEBToplam.Text = "0";
      this.lblEBToplam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblEBSayi
      // 
      this.lblEBSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblEBSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblEBSayi.Location = new System.Drawing.Point(6, 274);
      this.lblEBSayi.Name = "lblEBSayi";
      this.lblEBSayi.Size = new System.Drawing.Size(232, 40);
      this.lblEBSayi.TabIndex = 36;
      this.lblEBSayi.Text = "0";
      this.lblEBSayi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // chkEBTemizle
      // 
      this.chkEBTemizle.AutoSize = true;
      this.chkEBTemizle.Checked = true;
      this.chkEBTemizle.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBTemizle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBTemizle.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBTemizle.Location = new System.Drawing.Point(253, 269);
      this.chkEBTemizle.Name = "chkEBTemizle";
      this.chkEBTemizle.Size = new System.Drawing.Size(153, 24);
      this.chkEBTemizle.TabIndex = 34;
      this.chkEBTemizle.Text = "Temizle (önemli)";
      this.chkEBTemizle.UseVisualStyleBackColor = true;
      this.chkEBTemizle.Visible = false;
      // 
      // chkEBHastalariSilme
      // 
      this.chkEBHastalariSilme.AutoSize = true;
      this.chkEBHastalariSilme.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBHastalariSilme.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBHastalariSilme.Location = new System.Drawing.Point(253, 249);
      this.chkEBHastalariSilme.Name = "chkEBHastalariSilme";
      this.chkEBHastalariSilme.Size = new System.Drawing.Size(143, 24);
      this.chkEBHastalariSilme.TabIndex = 33;
      this.chkEBHastalariSilme.Text = "Hastaları Silme";
      this.chkEBHastalariSilme.UseVisualStyleBackColor = true;
      this.chkEBHastalariSilme.Visible = false;
      // 
      // groupBox11
      // 
      this.groupBox11.Controls.Add(this.dtpEBFaturaBitis);
      this.groupBox11.Controls.Add(this.dtpEBFaturaBaslangic);
      this.groupBox11.Controls.Add(this.chkEBEmanetleriAl);
      this.groupBox11.Controls.Add(this.label22);
      this.groupBox11.Controls.Add(this.chkEBRctKarekodBagla);
      this.groupBox11.Controls.Add(this.label23);
      this.groupBox11.Controls.Add(this.chkEBFaturalariAl);
      this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox11.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox11.Location = new System.Drawing.Point(244, 161);
      this.groupBox11.Name = "groupBox11";
      this.groupBox11.Size = new System.Drawing.Size(536, 84);
      this.groupBox11.TabIndex = 31;
      this.groupBox11.TabStop = false;
      this.groupBox11.Text = "Faturalar";
      // 
      // dtpEBFaturaBitis
      // 
      this.dtpEBFaturaBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBFaturaBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBFaturaBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpEBFaturaBitis.Enabled = false;
      this.dtpEBFaturaBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEBFaturaBitis.Location = new System.Drawing.Point(95, 48);
      this.dtpEBFaturaBitis.Name = "dtpEBFaturaBitis";
      this.dtpEBFaturaBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpEBFaturaBitis.TabIndex = 1;
      // 
      // dtpEBFaturaBaslangic
      // 
      this.dtpEBFaturaBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBFaturaBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBFaturaBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpEBFaturaBaslangic.Enabled = false;
      this.dtpEBFaturaBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEBFaturaBaslangic.Location = new System.Drawing.Point(95, 19);
      this.dtpEBFaturaBaslangic.Name = "dtpEBFaturaBaslangic";
      this.dtpEBFaturaBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpEBFaturaBaslangic.TabIndex = 0;
      // 
      // chkEBEmanetleriAl
      // 
      this.chkEBEmanetleriAl.AutoSize = true;
      this.chkEBEmanetleriAl.Checked = true;
      this.chkEBEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBEmanetleriAl.Location = new System.Drawing.Point(278, 54);
      this.chkEBEmanetleriAl.Name = "chkEBEmanetleriAl";
      this.chkEBEmanetleriAl.Size = new System.Drawing.Size(128, 24);
      this.chkEBEmanetleriAl.TabIndex = 4;
      this.chkEBEmanetleriAl.Text = "Emanetleri Al";
      this.chkEBEmanetleriAl.UseVisualStyleBackColor = true;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(6, 49);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(43, 20);
      this.label22.TabIndex = 0;
      this.label22.Text = "Bitiş";
      // 
      // chkEBRctKarekodBagla
      // 
      this.chkEBRctKarekodBagla.AutoSize = true;
      this.chkEBRctKarekodBagla.Enabled = false;
      this.chkEBRctKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBRctKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBRctKarekodBagla.Location = new System.Drawing.Point(278, 33);
      this.chkEBRctKarekodBagla.Name = "chkEBRctKarekodBagla";
      this.chkEBRctKarekodBagla.Size = new System.Drawing.Size(168, 24);
      this.chkEBRctKarekodBagla.TabIndex = 3;
      this.chkEBRctKarekodBagla.Text = "Rçt Karekod Bağla";
      this.chkEBRctKarekodBagla.UseVisualStyleBackColor = true;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(6, 24);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(83, 20);
      this.label23.TabIndex = 0;
      this.label23.Text = "Başlangıç";
      // 
      // chkEBFaturalariAl
      // 
      this.chkEBFaturalariAl.AutoSize = true;
      this.chkEBFaturalariAl.Enabled = false;
      this.chkEBFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBFaturalariAl.Location = new System.Drawing.Point(278, 12);
      this.chkEBFaturalariAl.Name = "chkEBFaturalariAl";
      this.chkEBFaturalariAl.Size = new System.Drawing.Size(119, 24);
      this.chkEBFaturalariAl.TabIndex = 2;
      this.chkEBFaturalariAl.Text = "Faturaları Al";
      this.chkEBFaturalariAl.UseVisualStyleBackColor = true;
      // 
      // groupBox12
      // 
      this.groupBox12.Controls.Add(this.dtpEBReceteBitis);
      this.groupBox12.Controls.Add(this.chkEBEldenIlaclariniAl);
      this.groupBox12.Controls.Add(this.dtpEBReceteBaslangic);
      this.groupBox12.Controls.Add(this.chkEBEldenleriAl);
      this.groupBox12.Controls.Add(this.label24);
      this.groupBox12.Controls.Add(this.chkEBReceteIlaclariniAl);
      this.groupBox12.Controls.Add(this.label25);
      this.groupBox12.Controls.Add(this.chkEBReceteleriAl);
      this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox12.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox12.Location = new System.Drawing.Point(244, 57);
      this.groupBox12.Name = "groupBox12";
      this.groupBox12.Size = new System.Drawing.Size(536, 104);
      this.groupBox12.TabIndex = 32;
      this.groupBox12.TabStop = false;
      this.groupBox12.Text = "Reçete";
      // 
      // dtpEBReceteBitis
      // 
      this.dtpEBReceteBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBReceteBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBReceteBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpEBReceteBitis.Enabled = false;
      this.dtpEBReceteBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEBReceteBitis.Location = new System.Drawing.Point(95, 45);
      this.dtpEBReceteBitis.Name = "dtpEBReceteBitis";
      this.dtpEBReceteBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpEBReceteBitis.TabIndex = 2;
      // 
      // chkEBEldenIlaclariniAl
      // 
      this.chkEBEldenIlaclariniAl.AutoSize = true;
      this.chkEBEldenIlaclariniAl.Enabled = false;
      this.chkEBEldenIlaclariniAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBEldenIlaclariniAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBEldenIlaclariniAl.Location = new System.Drawing.Point(278, 78);
      this.chkEBEldenIlaclariniAl.Name = "chkEBEldenIlaclariniAl";
      this.chkEBEldenIlaclariniAl.Size = new System.Drawing.Size(157, 24);
      this.chkEBEldenIlaclariniAl.TabIndex = 6;
      this.chkEBEldenIlaclariniAl.Text = "Elden İlaçlarını Al";
      this.chkEBEldenIlaclariniAl.UseVisualStyleBackColor = true;
      // 
      // dtpEBReceteBaslangic
      // 
      this.dtpEBReceteBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBReceteBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpEBReceteBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpEBReceteBaslangic.Enabled = false;
      this.dtpEBReceteBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpEBReceteBaslangic.Location = new System.Drawing.Point(95, 17);
      this.dtpEBReceteBaslangic.Name = "dtpEBReceteBaslangic";
      this.dtpEBReceteBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpEBReceteBaslangic.TabIndex = 1;
      // 
      // chkEBEldenleriAl
      // 
      this.chkEBEldenleriAl.AutoSize = true;
      this.chkEBEldenleriAl.Enabled = false;
      this.chkEBEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBEldenleriAl.Location = new System.Drawing.Point(278, 56);
      this.chkEBEldenleriAl.Name = "chkEBEldenleriAl";
      this.chkEBEldenleriAl.Size = new System.Drawing.Size(113, 24);
      this.chkEBEldenleriAl.TabIndex = 5;
      this.chkEBEldenleriAl.Text = "Eldenleri Al";
      this.chkEBEldenleriAl.UseVisualStyleBackColor = true;
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(6, 46);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(43, 20);
      this.label24.TabIndex = 0;
      this.label24.Text = "Bitiş";
      // 
      // chkEBReceteIlaclariniAl
      // 
      this.chkEBReceteIlaclariniAl.AutoSize = true;
      this.chkEBReceteIlaclariniAl.Enabled = false;
      this.chkEBReceteIlaclariniAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBReceteIlaclariniAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBReceteIlaclariniAl.Location = new System.Drawing.Point(278, 33);
      this.chkEBReceteIlaclariniAl.Name = "chkEBReceteIlaclariniAl";
      this.chkEBReceteIlaclariniAl.Size = new System.Drawing.Size(168, 24);
      this.chkEBReceteIlaclariniAl.TabIndex = 4;
      this.chkEBReceteIlaclariniAl.Text = "Reçete İlaçlarını Al";
      this.chkEBReceteIlaclariniAl.UseVisualStyleBackColor = true;
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(6, 22);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(83, 20);
      this.label25.TabIndex = 0;
      this.label25.Text = "Başlangıç";
      // 
      // chkEBReceteleriAl
      // 
      this.chkEBReceteleriAl.AutoSize = true;
      this.chkEBReceteleriAl.Enabled = false;
      this.chkEBReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBReceteleriAl.Location = new System.Drawing.Point(278, 12);
      this.chkEBReceteleriAl.Name = "chkEBReceteleriAl";
      this.chkEBReceteleriAl.Size = new System.Drawing.Size(130, 24);
      this.chkEBReceteleriAl.TabIndex = 3;
      this.chkEBReceteleriAl.Text = "Reçeteleri AL";
      this.chkEBReceteleriAl.UseVisualStyleBackColor = true;
      // 
      // lblEBSure
      // 
      this.lblEBSure.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
      this.lblEBSure.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblEBSure.Location = new System.Drawing.Point(537, 271);
      this.lblEBSure.Name = "lblEBSure";
      this.lblEBSure.Size = new System.Drawing.Size(111, 40);
      this.lblEBSure.TabIndex = 30;
      this.lblEBSure.Text = "00:00:00";
      this.lblEBSure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnEBAktar
      // 
      this.btnEBAktar.BackColor = System.Drawing.Color.White;
      this.btnEBAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.btnEBAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.btnEBAktar.Location = new System.Drawing.Point(654, 268);
      this.btnEBAktar.Name = "btnEBAktar";
      this.btnEBAktar.Size = new System.Drawing.Size(126, 43);
      this.btnEBAktar.TabIndex = 29;
      this.btnEBAktar.Text = "Aktarıma Başla";
      this.btnEBAktar.UseVisualStyleBackColor = false;
      this.btnEBAktar.Click += new System.EventHandler(this.btnEBAktar_Click);
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label27.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label27.Location = new System.Drawing.Point(242, 6);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(54, 16);
      this.label27.TabIndex = 27;
      this.label27.Text = "E-Bilgi";
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label28.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label28.Location = new System.Drawing.Point(242, 31);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(60, 16);
      this.label28.TabIndex = 28;
      this.label28.Text = "Selravik";
      // 
      // textBox1
      // 
      this.textBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.textBox1.Location = new System.Drawing.Point(309, 5);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(471, 20);
      this.textBox1.TabIndex = 25;
      this.textBox1.Text = "Server=.;Database=ebilgi;Integrated Security=true;Min Pool Size = 0;Max Pool Size=" +
    "200\r\n\r\n";
      // 
      // textBox2
      // 
      this.textBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.textBox2.Location = new System.Drawing.Point(308, 31);
      this.textBox2.Name = "textBox2";
      this.textBox2.Size = new System.Drawing.Size(472, 20);
      this.textBox2.TabIndex = 26;
      this.textBox2.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=PASSWORD_PLACEHOLDER;Min Pool Size = 0;Max Pool Si" +
    "ze=200\r\n";
      // 
      // groupBox10
      // 
      this.groupBox10.Controls.Add(this.chkEBStoklariAl);
      this.groupBox10.Controls.Add(this.chkEBDoktorlariAl);
      this.groupBox10.Controls.Add(this.chkEBBorclariAl);
      this.groupBox10.Controls.Add(this.chkEBVeritabaniSifirlansin);
      this.groupBox10.Controls.Add(this.chkEBKendimiAl);
      this.groupBox10.Controls.Add(this.chkEBHastalariAl);
      this.groupBox10.Controls.Add(this.chkEBDepolariAl);
      this.groupBox10.Controls.Add(this.chkEBEczaneleriAl);
      this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox10.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox10.Location = new System.Drawing.Point(6, 6);
      this.groupBox10.Name = "groupBox10";
      this.groupBox10.Size = new System.Drawing.Size(232, 225);
      this.groupBox10.TabIndex = 9;
      this.groupBox10.TabStop = false;
      this.groupBox10.Text = "Genel";
      // 
      // chkEBStoklariAl
      // 
      this.chkEBStoklariAl.AutoSize = true;
      this.chkEBStoklariAl.Checked = true;
      this.chkEBStoklariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBStoklariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBStoklariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBStoklariAl.Location = new System.Drawing.Point(6, 189);
      this.chkEBStoklariAl.Name = "chkEBStoklariAl";
      this.chkEBStoklariAl.Size = new System.Drawing.Size(104, 24);
      this.chkEBStoklariAl.TabIndex = 8;
      this.chkEBStoklariAl.Text = "Stokları Al";
      this.chkEBStoklariAl.UseVisualStyleBackColor = true;
      // 
      // chkEBDoktorlariAl
      // 
      this.chkEBDoktorlariAl.AutoSize = true;
      this.chkEBDoktorlariAl.Checked = true;
      this.chkEBDoktorlariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBDoktorlariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBDoktorlariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBDoktorlariAl.Location = new System.Drawing.Point(6, 167);
      this.chkEBDoktorlariAl.Name = "chkEBDoktorlariAl";
      this.chkEBDoktorlariAl.Size = new System.Drawing.Size(98, 24);
      this.chkEBDoktorlariAl.TabIndex = 5;
      this.chkEBDoktorlariAl.Text = "Doktor Al";
      this.chkEBDoktorlariAl.UseVisualStyleBackColor = true;
      // 
      // chkEBBorclariAl
      // 
      this.chkEBBorclariAl.AutoSize = true;
      this.chkEBBorclariAl.Checked = true;
      this.chkEBBorclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBBorclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBBorclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBBorclariAl.Location = new System.Drawing.Point(6, 93);
      this.chkEBBorclariAl.Name = "chkEBBorclariAl";
      this.chkEBBorclariAl.Size = new System.Drawing.Size(107, 24);
      this.chkEBBorclariAl.TabIndex = 4;
      this.chkEBBorclariAl.Text = "Borçları Al";
      this.chkEBBorclariAl.UseVisualStyleBackColor = true;
      // 
      // chkEBVeritabaniSifirlansin
      // 
      this.chkEBVeritabaniSifirlansin.AutoSize = true;
      this.chkEBVeritabaniSifirlansin.Checked = true;
      this.chkEBVeritabaniSifirlansin.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBVeritabaniSifirlansin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBVeritabaniSifirlansin.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBVeritabaniSifirlansin.Location = new System.Drawing.Point(6, 23);
      this.chkEBVeritabaniSifirlansin.Name = "chkEBVeritabaniSifirlansin";
      this.chkEBVeritabaniSifirlansin.Size = new System.Drawing.Size(182, 24);
      this.chkEBVeritabaniSifirlansin.TabIndex = 0;
      this.chkEBVeritabaniSifirlansin.Text = "Veritabanı Sıfırlansın";
      this.chkEBVeritabaniSifirlansin.UseVisualStyleBackColor = true;
      // 
      // chkEBKendimiAl
      // 
      this.chkEBKendimiAl.AutoSize = true;
      this.chkEBKendimiAl.Checked = true;
      this.chkEBKendimiAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBKendimiAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBKendimiAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBKendimiAl.Location = new System.Drawing.Point(6, 47);
      this.chkEBKendimiAl.Name = "chkEBKendimiAl";
      this.chkEBKendimiAl.Size = new System.Drawing.Size(108, 24);
      this.chkEBKendimiAl.TabIndex = 0;
      this.chkEBKendimiAl.Text = "Kendimi Al";
      this.chkEBKendimiAl.UseVisualStyleBackColor = true;
      // 
      // chkEBHastalariAl
      // 
      this.chkEBHastalariAl.AutoSize = true;
      this.chkEBHastalariAl.Checked = true;
      this.chkEBHastalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBHastalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBHastalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBHastalariAl.Location = new System.Drawing.Point(6, 71);
      this.chkEBHastalariAl.Name = "chkEBHastalariAl";
      this.chkEBHastalariAl.Size = new System.Drawing.Size(116, 24);
      this.chkEBHastalariAl.TabIndex = 0;
      this.chkEBHastalariAl.Text = "Hastaları Al";
      this.chkEBHastalariAl.UseVisualStyleBackColor = true;
      // 
      // chkEBDepolariAl
      // 
      this.chkEBDepolariAl.AutoSize = true;
      this.chkEBDepolariAl.Checked = true;
      this.chkEBDepolariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBDepolariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBDepolariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBDepolariAl.Location = new System.Drawing.Point(6, 118);
      this.chkEBDepolariAl.Name = "chkEBDepolariAl";
      this.chkEBDepolariAl.Size = new System.Drawing.Size(111, 24);
      this.chkEBDepolariAl.TabIndex = 0;
      this.chkEBDepolariAl.Text = "Depoları Al";
      this.chkEBDepolariAl.UseVisualStyleBackColor = true;
      // 
      // chkEBEczaneleriAl
      // 
      this.chkEBEczaneleriAl.AutoSize = true;
      this.chkEBEczaneleriAl.Checked = true;
      this.chkEBEczaneleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEBEczaneleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkEBEczaneleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkEBEczaneleriAl.Location = new System.Drawing.Point(6, 142);
      this.chkEBEczaneleriAl.Name = "chkEBEczaneleriAl";
      this.chkEBEczaneleriAl.Size = new System.Drawing.Size(127, 24);
      this.chkEBEczaneleriAl.TabIndex = 0;
      this.chkEBEczaneleriAl.Text = "Eczaneleri Al";
      this.chkEBEczaneleriAl.UseVisualStyleBackColor = true;
      // 
      // tabHavan_ex
      // 
      this.tabHavan_ex.Controls.Add(this.label15);
      this.tabHavan_ex.Controls.Add(this.label16);
      this.tabHavan_ex.Controls.Add(this.txtHvHavanConnection);
      this.tabHavan_ex.Controls.Add(this.txtHvSelravikConnection);
      this.tabHavan_ex.Controls.Add(this.lblHVToplam);
      this.tabHavan_ex.Controls.Add(this.lblHVSayi);
      this.tabHavan_ex.Controls.Add(this.lblHVZaman);
      this.tabHavan_ex.Controls.Add(this.btnHVAktar);
      this.tabHavan_ex.Controls.Add(this.groupBox13);
      this.tabHavan_ex.Controls.Add(this.groupBox14);
      this.tabHavan_ex.Controls.Add(this.groupBox15);
      this.tabHavan_ex.Location = new System.Drawing.Point(4, 22);
      this.tabHavan_ex.Name = "tabHavan_ex";
      this.tabHavan_ex.Padding = new System.Windows.Forms.Padding(3);
      this.tabHavan_ex.Size = new System.Drawing.Size(786, 318);
      this.tabHavan_ex.TabIndex = 4;
      this.tabHavan_ex.Text = "Havan_ex";
      this.tabHavan_ex.UseVisualStyleBackColor = true;
      this.tabHavan_ex.Click += new System.EventHandler(this.tbPanel_Click);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label15.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label15.Location = new System.Drawing.Point(248, 6);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(53, 16);
      this.label15.TabIndex = 19;
      this.label15.Text = "Havan";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label16.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.label16.Location = new System.Drawing.Point(247, 31);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(60, 16);
      this.label16.TabIndex = 20;
      this.label16.Text = "Selravik";
      // 
      // txtHvHavanConnection
      // 
      this.txtHvHavanConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtHvHavanConnection.Location = new System.Drawing.Point(310, 5);
      this.txtHvHavanConnection.Name = "txtHvHavanConnection";
      this.txtHvHavanConnection.Size = new System.Drawing.Size(471, 20);
      this.txtHvHavanConnection.TabIndex = 17;
      this.txtHvHavanConnection.Text = "Server=.;Database=EOS12;Integrated Security=true;Min Pool Size = 0;Max Pool Size=" +
    "200\r\n\r\n";
      this.txtHvHavanConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // txtHvSelravikConnection
      // 
      this.txtHvSelravikConnection.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.txtHvSelravikConnection.Location = new System.Drawing.Point(309, 31);
      this.txtHvSelravikConnection.Name = "txtHvSelravikConnection";
      this.txtHvSelravikConnection.Size = new System.Drawing.Size(472, 20);
      this.txtHvSelravikConnection.TabIndex = 18;
      this.txtHvSelravikConnection.Text = "Server=.\\BOTANIKSQL;Database=eczane;User=sa;PWD=PASSWORD_PLACEHOLDER;Min Pool Size = 0;Max Pool Si" +
    "ze=200\r\n";
      this.txtHvSelravikConnection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtConnectionText_MouseDown);
      // 
      // lblHVToplam
      // 
      this.lblHVToplam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblHVToplam.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblHVToplam.Location = new System.Drawing.Point(5, 229);
      this.lblHVToplam.Name = "lblHVToplam";
      this.lblHVToplam.Size = new System.Drawing.Size(232, 39);
      this.lblHVToplam.TabIndex = 14;
      this.lblHVToplam.Text = "0";
      this.lblHVToplam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblHVSayi
      // 
      this.lblHVSayi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblHVSayi.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblHVSayi.Location = new System.Drawing.Point(5, 274);
      this.lblHVSayi.Name = "lblHVSayi";
      this.lblHVSayi.Size = new System.Drawing.Size(232, 40);
      this.lblHVSayi.TabIndex = 15;
      this.lblHVSayi.Text = "0";
      this.lblHVSayi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblHVZaman
      // 
      this.lblHVZaman.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
      this.lblHVZaman.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblHVZaman.Location = new System.Drawing.Point(528, 281);
      this.lblHVZaman.Name = "lblHVZaman";
      this.lblHVZaman.Size = new System.Drawing.Size(111, 31);
      this.lblHVZaman.TabIndex = 16;
      this.lblHVZaman.Text = "00:00:00";
      this.lblHVZaman.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnHVAktar
      // 
      this.btnHVAktar.BackColor = System.Drawing.Color.White;
      this.btnHVAktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.btnHVAktar.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.btnHVAktar.Location = new System.Drawing.Point(645, 268);
      this.btnHVAktar.Name = "btnHVAktar";
      this.btnHVAktar.Size = new System.Drawing.Size(126, 43);
      this.btnHVAktar.TabIndex = 13;
      this.btnHVAktar.Text = "Aktarıma Başla";
      this.btnHVAktar.UseVisualStyleBackColor = false;
      this.btnHVAktar.Click += new System.EventHandler(this.btnHavanAktar_Click);
      // 
      // groupBox13
      // 
      this.groupBox13.Controls.Add(this.chkHvVeritabaniSifirlansin);
      this.groupBox13.Controls.Add(this.chkHvKendimiAl);
      this.groupBox13.Controls.Add(this.chkHvHastalariAl);
      this.groupBox13.Controls.Add(this.chkHvBorclariAl);
      this.groupBox13.Controls.Add(this.chkHvStoklariAl);
      this.groupBox13.Controls.Add(this.chkHvDoktorAl);
      this.groupBox13.Controls.Add(this.chkHvDepolariAl);
      this.groupBox13.Controls.Add(this.chkHvEczaneleriAl);
      this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox13.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox13.Location = new System.Drawing.Point(5, 5);
      this.groupBox13.Name = "groupBox13";
      this.groupBox13.Size = new System.Drawing.Size(232, 225);
      this.groupBox13.TabIndex = 9;
      this.groupBox13.TabStop = false;
      this.groupBox13.Text = "Genel";
      // 
      // chkHvVeritabaniSifirlansin
      // 
      this.chkHvVeritabaniSifirlansin.AutoSize = true;
      this.chkHvVeritabaniSifirlansin.Checked = true;
      this.chkHvVeritabaniSifirlansin.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvVeritabaniSifirlansin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvVeritabaniSifirlansin.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvVeritabaniSifirlansin.Location = new System.Drawing.Point(6, 23);
      this.chkHvVeritabaniSifirlansin.Name = "chkHvVeritabaniSifirlansin";
      this.chkHvVeritabaniSifirlansin.Size = new System.Drawing.Size(182, 24);
      this.chkHvVeritabaniSifirlansin.TabIndex = 0;
      this.chkHvVeritabaniSifirlansin.Text = "Veritabanı Sıfırlansın";
      this.chkHvVeritabaniSifirlansin.UseVisualStyleBackColor = true;
      // 
      // chkHvKendimiAl
      // 
      this.chkHvKendimiAl.AutoSize = true;
      this.chkHvKendimiAl.Checked = true;
      this.chkHvKendimiAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvKendimiAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvKendimiAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvKendimiAl.Location = new System.Drawing.Point(6, 47);
      this.chkHvKendimiAl.Name = "chkHvKendimiAl";
      this.chkHvKendimiAl.Size = new System.Drawing.Size(108, 24);
      this.chkHvKendimiAl.TabIndex = 1;
      this.chkHvKendimiAl.Text = "Kendimi Al";
      this.chkHvKendimiAl.UseVisualStyleBackColor = true;
      // 
      // chkHvHastalariAl
      // 
      this.chkHvHastalariAl.AutoSize = true;
      this.chkHvHastalariAl.Checked = true;
      this.chkHvHastalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvHastalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvHastalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvHastalariAl.Location = new System.Drawing.Point(6, 71);
      this.chkHvHastalariAl.Name = "chkHvHastalariAl";
      this.chkHvHastalariAl.Size = new System.Drawing.Size(116, 24);
      this.chkHvHastalariAl.TabIndex = 2;
      this.chkHvHastalariAl.Text = "Hastaları Al";
      this.chkHvHastalariAl.UseVisualStyleBackColor = true;
      // 
      // chkHvBorclariAl
      // 
      this.chkHvBorclariAl.AutoSize = true;
      this.chkHvBorclariAl.Checked = true;
      this.chkHvBorclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvBorclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvBorclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvBorclariAl.Location = new System.Drawing.Point(6, 143);
      this.chkHvBorclariAl.Name = "chkHvBorclariAl";
      this.chkHvBorclariAl.Size = new System.Drawing.Size(107, 24);
      this.chkHvBorclariAl.TabIndex = 3;
      this.chkHvBorclariAl.Text = "Borçları Al";
      this.chkHvBorclariAl.UseVisualStyleBackColor = true;
      // 
      // chkHvStoklariAl
      // 
      this.chkHvStoklariAl.AutoSize = true;
      this.chkHvStoklariAl.Checked = true;
      this.chkHvStoklariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvStoklariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvStoklariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvStoklariAl.Location = new System.Drawing.Point(6, 191);
      this.chkHvStoklariAl.Name = "chkHvStoklariAl";
      this.chkHvStoklariAl.Size = new System.Drawing.Size(104, 24);
      this.chkHvStoklariAl.TabIndex = 7;
      this.chkHvStoklariAl.Text = "Stokları Al";
      this.chkHvStoklariAl.UseVisualStyleBackColor = true;
      // 
      // chkHvDoktorAl
      // 
      this.chkHvDoktorAl.AutoSize = true;
      this.chkHvDoktorAl.Checked = true;
      this.chkHvDoktorAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvDoktorAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvDoktorAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvDoktorAl.Location = new System.Drawing.Point(6, 167);
      this.chkHvDoktorAl.Name = "chkHvDoktorAl";
      this.chkHvDoktorAl.Size = new System.Drawing.Size(98, 24);
      this.chkHvDoktorAl.TabIndex = 4;
      this.chkHvDoktorAl.Text = "Doktor Al";
      this.chkHvDoktorAl.UseVisualStyleBackColor = true;
      // 
      // chkHvDepolariAl
      // 
      this.chkHvDepolariAl.AutoSize = true;
      this.chkHvDepolariAl.Checked = true;
      this.chkHvDepolariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvDepolariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvDepolariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvDepolariAl.Location = new System.Drawing.Point(6, 95);
      this.chkHvDepolariAl.Name = "chkHvDepolariAl";
      this.chkHvDepolariAl.Size = new System.Drawing.Size(111, 24);
      this.chkHvDepolariAl.TabIndex = 5;
      this.chkHvDepolariAl.Text = "Depoları Al";
      this.chkHvDepolariAl.UseVisualStyleBackColor = true;
      // 
      // chkHvEczaneleriAl
      // 
      this.chkHvEczaneleriAl.AutoSize = true;
      this.chkHvEczaneleriAl.Checked = true;
      this.chkHvEczaneleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHvEczaneleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHvEczaneleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHvEczaneleriAl.Location = new System.Drawing.Point(6, 119);
      this.chkHvEczaneleriAl.Name = "chkHvEczaneleriAl";
      this.chkHvEczaneleriAl.Size = new System.Drawing.Size(127, 24);
      this.chkHvEczaneleriAl.TabIndex = 6;
      this.chkHvEczaneleriAl.Text = "Eczaneleri Al";
      this.chkHvEczaneleriAl.UseVisualStyleBackColor = true;
      // 
      // groupBox14
      // 
      this.groupBox14.Controls.Add(this.dtpHvFaturaBitis);
      this.groupBox14.Controls.Add(this.dtpHvFaturaBaslangic);
      this.groupBox14.Controls.Add(this.chkHVEmanetleriAl);
      this.groupBox14.Controls.Add(this.label31);
      this.groupBox14.Controls.Add(this.chkHVRctKarekodBagla);
      this.groupBox14.Controls.Add(this.label32);
      this.groupBox14.Controls.Add(this.chkHVFaturalariAl);
      this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox14.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox14.Location = new System.Drawing.Point(243, 170);
      this.groupBox14.Name = "groupBox14";
      this.groupBox14.Size = new System.Drawing.Size(528, 84);
      this.groupBox14.TabIndex = 10;
      this.groupBox14.TabStop = false;
      this.groupBox14.Text = "Faturalar";
      // 
      // dtpHvFaturaBitis
      // 
      this.dtpHvFaturaBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvFaturaBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvFaturaBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpHvFaturaBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpHvFaturaBitis.Location = new System.Drawing.Point(95, 48);
      this.dtpHvFaturaBitis.Name = "dtpHvFaturaBitis";
      this.dtpHvFaturaBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpHvFaturaBitis.TabIndex = 1;
      // 
      // dtpHvFaturaBaslangic
      // 
      this.dtpHvFaturaBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvFaturaBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvFaturaBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpHvFaturaBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpHvFaturaBaslangic.Location = new System.Drawing.Point(95, 19);
      this.dtpHvFaturaBaslangic.Name = "dtpHvFaturaBaslangic";
      this.dtpHvFaturaBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpHvFaturaBaslangic.TabIndex = 0;
      // 
      // chkHVEmanetleriAl
      // 
      this.chkHVEmanetleriAl.AutoSize = true;
      this.chkHVEmanetleriAl.Checked = true;
      this.chkHVEmanetleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVEmanetleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVEmanetleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVEmanetleriAl.Location = new System.Drawing.Point(278, 54);
      this.chkHVEmanetleriAl.Name = "chkHVEmanetleriAl";
      this.chkHVEmanetleriAl.Size = new System.Drawing.Size(128, 24);
      this.chkHVEmanetleriAl.TabIndex = 4;
      this.chkHVEmanetleriAl.Text = "Emanetleri Al";
      this.chkHVEmanetleriAl.UseVisualStyleBackColor = true;
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(6, 49);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(43, 20);
      this.label31.TabIndex = 0;
      this.label31.Text = "Bitiş";
      // 
      // chkHVRctKarekodBagla
      // 
      this.chkHVRctKarekodBagla.AutoSize = true;
      this.chkHVRctKarekodBagla.Checked = true;
      this.chkHVRctKarekodBagla.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVRctKarekodBagla.Enabled = false;
      this.chkHVRctKarekodBagla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVRctKarekodBagla.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVRctKarekodBagla.Location = new System.Drawing.Point(278, 33);
      this.chkHVRctKarekodBagla.Name = "chkHVRctKarekodBagla";
      this.chkHVRctKarekodBagla.Size = new System.Drawing.Size(168, 24);
      this.chkHVRctKarekodBagla.TabIndex = 3;
      this.chkHVRctKarekodBagla.Text = "Rçt Karekod Bağla";
      this.chkHVRctKarekodBagla.UseVisualStyleBackColor = true;
      this.chkHVRctKarekodBagla.Visible = false;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(6, 24);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(83, 20);
      this.label32.TabIndex = 0;
      this.label32.Text = "Başlangıç";
      // 
      // chkHVFaturalariAl
      // 
      this.chkHVFaturalariAl.AutoSize = true;
      this.chkHVFaturalariAl.Checked = true;
      this.chkHVFaturalariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVFaturalariAl.Enabled = false;
      this.chkHVFaturalariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVFaturalariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVFaturalariAl.Location = new System.Drawing.Point(278, 12);
      this.chkHVFaturalariAl.Name = "chkHVFaturalariAl";
      this.chkHVFaturalariAl.Size = new System.Drawing.Size(119, 24);
      this.chkHVFaturalariAl.TabIndex = 2;
      this.chkHVFaturalariAl.Text = "Faturaları Al";
      this.chkHVFaturalariAl.UseVisualStyleBackColor = true;
      this.chkHVFaturalariAl.Visible = false;
      // 
      // groupBox15
      // 
      this.groupBox15.Controls.Add(this.dtpHvReceteBitis);
      this.groupBox15.Controls.Add(this.chkHVEldenIlaclariAl);
      this.groupBox15.Controls.Add(this.dtpHvReceteBaslangic);
      this.groupBox15.Controls.Add(this.chkHVEldenleriAl);
      this.groupBox15.Controls.Add(this.label33);
      this.groupBox15.Controls.Add(this.chkHVReceteIlaclariniAl);
      this.groupBox15.Controls.Add(this.label34);
      this.groupBox15.Controls.Add(this.chkHVReceteleriAl);
      this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.groupBox15.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox15.Location = new System.Drawing.Point(243, 66);
      this.groupBox15.Name = "groupBox15";
      this.groupBox15.Size = new System.Drawing.Size(528, 104);
      this.groupBox15.TabIndex = 11;
      this.groupBox15.TabStop = false;
      this.groupBox15.Text = "Reçete";
      // 
      // dtpHvReceteBitis
      // 
      this.dtpHvReceteBitis.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvReceteBitis.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvReceteBitis.CustomFormat = "dd MMMM yyyy";
      this.dtpHvReceteBitis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpHvReceteBitis.Location = new System.Drawing.Point(95, 45);
      this.dtpHvReceteBitis.Name = "dtpHvReceteBitis";
      this.dtpHvReceteBitis.Size = new System.Drawing.Size(166, 27);
      this.dtpHvReceteBitis.TabIndex = 2;
      // 
      // chkHVEldenIlaclariAl
      // 
      this.chkHVEldenIlaclariAl.AutoSize = true;
      this.chkHVEldenIlaclariAl.Checked = true;
      this.chkHVEldenIlaclariAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVEldenIlaclariAl.Enabled = false;
      this.chkHVEldenIlaclariAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVEldenIlaclariAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVEldenIlaclariAl.Location = new System.Drawing.Point(278, 78);
      this.chkHVEldenIlaclariAl.Name = "chkHVEldenIlaclariAl";
      this.chkHVEldenIlaclariAl.Size = new System.Drawing.Size(157, 24);
      this.chkHVEldenIlaclariAl.TabIndex = 6;
      this.chkHVEldenIlaclariAl.Text = "Elden İlaçlarını Al";
      this.chkHVEldenIlaclariAl.UseVisualStyleBackColor = true;
      this.chkHVEldenIlaclariAl.Visible = false;
      // 
      // dtpHvReceteBaslangic
      // 
      this.dtpHvReceteBaslangic.CalendarForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvReceteBaslangic.CalendarTitleForeColor = System.Drawing.SystemColors.HotTrack;
      this.dtpHvReceteBaslangic.CustomFormat = "dd MMMM yyyy";
      this.dtpHvReceteBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpHvReceteBaslangic.Location = new System.Drawing.Point(95, 17);
      this.dtpHvReceteBaslangic.Name = "dtpHvReceteBaslangic";
      this.dtpHvReceteBaslangic.Size = new System.Drawing.Size(166, 27);
      this.dtpHvReceteBaslangic.TabIndex = 1;
      // 
      // chkHVEldenleriAl
      // 
      this.chkHVEldenleriAl.AutoSize = true;
      this.chkHVEldenleriAl.Checked = true;
      this.chkHVEldenleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVEldenleriAl.Enabled = false;
      this.chkHVEldenleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVEldenleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVEldenleriAl.Location = new System.Drawing.Point(278, 56);
      this.chkHVEldenleriAl.Name = "chkHVEldenleriAl";
      this.chkHVEldenleriAl.Size = new System.Drawing.Size(113, 24);
      this.chkHVEldenleriAl.TabIndex = 5;
      this.chkHVEldenleriAl.Text = "Eldenleri Al";
      this.chkHVEldenleriAl.UseVisualStyleBackColor = true;
      this.chkHVEldenleriAl.Visible = false;
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(6, 46);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(43, 20);
      this.label33.TabIndex = 0;
      this.label33.Text = "Bitiş";
      // 
      // chkHVReceteIlaclariniAl
      // 
      this.chkHVReceteIlaclariniAl.AutoSize = true;
      this.chkHVReceteIlaclariniAl.Checked = true;
      this.chkHVReceteIlaclariniAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVReceteIlaclariniAl.Enabled = false;
      this.chkHVReceteIlaclariniAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVReceteIlaclariniAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVReceteIlaclariniAl.Location = new System.Drawing.Point(278, 33);
      this.chkHVReceteIlaclariniAl.Name = "chkHVReceteIlaclariniAl";
      this.chkHVReceteIlaclariniAl.Size = new System.Drawing.Size(168, 24);
      this.chkHVReceteIlaclariniAl.TabIndex = 4;
      this.chkHVReceteIlaclariniAl.Text = "Reçete İlaçlarını Al";
      this.chkHVReceteIlaclariniAl.UseVisualStyleBackColor = true;
      this.chkHVReceteIlaclariniAl.Visible = false;
      // 
      // label34
      // 
      this.label34.AutoSize = true;
      this.label34.Location = new System.Drawing.Point(6, 22);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(83, 20);
      this.label34.TabIndex = 0;
      this.label34.Text = "Başlangıç";
      // 
      // chkHVReceteleriAl
      // 
      this.chkHVReceteleriAl.AutoSize = true;
      this.chkHVReceteleriAl.Checked = true;
      this.chkHVReceteleriAl.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkHVReceteleriAl.Enabled = false;
      this.chkHVReceteleriAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.chkHVReceteleriAl.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.chkHVReceteleriAl.Location = new System.Drawing.Point(278, 12);
      this.chkHVReceteleriAl.Name = "chkHVReceteleriAl";
      this.chkHVReceteleriAl.Size = new System.Drawing.Size(130, 24);
      this.chkHVReceteleriAl.TabIndex = 3;
      this.chkHVReceteleriAl.Text = "Reçeteleri AL";
      this.chkHVReceteleriAl.UseVisualStyleBackColor = true;
      this.chkHVReceteleriAl.Visible = false;
      // 
      // Aktarim
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.tbAktarim);
      this.Name = "Aktarim";
      this.Size = new System.Drawing.Size(800, 350);
      this.Load += new System.EventHandler(this.EczanemAktarim_Load);
      this.tbAktarim.ResumeLayout(false);
      this.tabEczanem.ResumeLayout(false);
      this.tabTebeos.ResumeLayout(false);
      this.tabFarmakom.ResumeLayout(false);
      this.tabHavan.ResumeLayout(false);
      this.tabEczanem_ex.ResumeLayout(false);
      this.tabEczanem_ex.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nmrParcala)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabTebeos_ex.ResumeLayout(false);
      this.tabTebeos_ex.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.tabFarmakom_ex.ResumeLayout(false);
      this.tabFarmakom_ex.PerformLayout();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.groupBox8.ResumeLayout(false);
      this.groupBox8.PerformLayout();
      this.groupBox9.ResumeLayout(false);
      this.groupBox9.PerformLayout();
      this.tabEbilgi_ex.ResumeLayout(false);
      this.tabEbilgi_ex.PerformLayout();
      this.groupBox11.ResumeLayout(false);
      this.groupBox11.PerformLayout();
      this.groupBox12.ResumeLayout(false);
      this.groupBox12.PerformLayout();
      this.groupBox10.ResumeLayout(false);
      this.groupBox10.PerformLayout();
      this.tabHavan_ex.ResumeLayout(false);
      this.tabHavan_ex.PerformLayout();
      this.groupBox13.ResumeLayout(false);
      this.groupBox13.PerformLayout();
      this.groupBox14.ResumeLayout(false);
      this.groupBox14.PerformLayout();
      this.groupBox15.ResumeLayout(false);
      this.groupBox15.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
