/*
 * A wizard page that offers three setup options (rdbAnaMakine, rdbTerminal, rdbData) and, for the
 * checked one, sets SetupVariables.SetupType to 0, 1 or 3 and raises SelectionChanged with the
 * page list that should follow. Each list has this control at index 1. Next() checks the
 * rdbAnaMakine choice against the registry and the Windows version before the wizard moves on.
 * rdbAnaMakine and rdbData start disabled and are enabled once SetupVariables.Yonetici is set to
 * true, through the YoneticiChanged callback subscribed on Load.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;
using TalreTo.SetupPages;
using System.Collections.Generic;

namespace TalreTo
{
    public class SetupTypeSelect : MyUserControl, ISetupPage
    {
        #region Değişkenler
        private Label lblBaslik;
        private RadioButton rdbAnaMakine;
        private RadioButton rdbTerminal;
        private Label label1;
        private Label label2;
        private RadioButton rdbData;
        private Label label3;
        /// <summary>
        /// Index 1 of each list is a null slot that the constructor fills with this page, because a
        /// field initializer cannot refer to this. The three lists are built once per instance and
        /// then reused.
        /// </summary>
        List<MyUserControl> serverList = new List<MyUserControl>() { new Baslangic(), null, new SelravikProcess(false), new Aktarim(), new Son() };
        List<MyUserControl> clientList = new List<MyUserControl>() { new Baslangic(), null, new ClientConfiguration(), new SelravikProcess(true), new Son() };
        List<MyUserControl> aktarimList = new List<MyUserControl>() { new Baslangic(), null, new Aktarim(), new Son() };
        private System.ComponentModel.IContainer components = null;
        #endregion Değişkenler

        public SetupTypeSelect()
        {
            InitializeComponent();
            serverList[1] = this;
            clientList[1] = this;
            aktarimList[1] = this;
            // This has to be set here, not by the handler. InitializeComponent checks rdbTerminal
            // before KurulumTipi_CheckedChanged is attached, so that initial check raises no
            // event.
            SetupVariables.SetupType = 1;
        }

        /// <summary>
        /// Re-sends the list for the current choice without touching SetupType. An unchecked
        /// rdbAnaMakine and rdbData fall through to clientList.
        /// </summary>
        public void Calistir()
        {
            // Publishes the list of the checked option; the terminal one is checked by default.
            SelectionChanged(rdbAnaMakine.Checked ? serverList : rdbData.Checked ? aktarimList : clientList);
        }

        public event SetupTypeSelectionChangedEventHandler SelectionChanged;

        #region Kurulum tipi seçimi
        /// <summary>
        /// Shared by all three radios. CheckedChanged also fires on the button being unchecked, so
        /// one switch can run this more than once. Each run reads the current state and publishes
        /// the list for whichever button is checked.
        /// </summary>
        private void KurulumTipi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAnaMakine.Checked)
            {
                // A different machine is already recorded in Tools.AnaMakineAdi. Any answer but
                // Yes checks rdbTerminal instead, which re-enters this handler, sets SetupType to
                // 1 and publishes clientList. The return then stops serverList from also being
                // published.
                if (!string.IsNullOrEmpty(Tools.AnaMakineAdi) && Tools.AnaMakineAdi != Tools.PcName)
                {
                    if (MessageBox.Show(string.Format("Bu Eczanede {0} isimli makinada Ana Makine Kurulmuş durumda Tekrar Ana Makine Kuracağınıza Eminmisiniz?", Tools.AnaMakineAdi), "Başka Ana Makine Var", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        rdbTerminal.Checked = true;
                        return;
                    }
                }
                SetupVariables.SetupType = 0;
                if (SelectionChanged != null)
                {
                    SelectionChanged(serverList);
                }
            }

            else if (rdbTerminal.Checked)
            {
                SetupVariables.SetupType = 1;
                if (SelectionChanged != null)
                {
                    SelectionChanged(clientList);
                }
            }

            else if (rdbData.Checked)
            {
                SetupVariables.SetupType = 3;
                if (SelectionChanged != null)
                {
                    SelectionChanged(aktarimList);
                }
            }
        }
        #endregion

        /// <summary>
        /// The description labels act as click targets for their radios. label1 and label3 start
        /// disabled along with their radios.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            rdbAnaMakine.Checked = true;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            rdbTerminal.Checked = true;
        }

        private void label3_Click(object sender, EventArgs e)
        {
            rdbData.Checked = true;
        }

        /// <summary>
        /// Returns false only when the Vista or Windows 7 service pack check fails, after the
        /// application has been asked to exit.
        /// </summary>
        public bool Next()
        {
            if (rdbAnaMakine.Checked)
            {
                // Only the existence of this key is checked. Answering Yes switches to
                // rdbTerminal, but the version checks below still run in this call.
                var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\80");
                if (key != null)
                {
                    key.Close();
                    if (MessageBox.Show("Bilgisayarınızda SQL Server 2000 kurulu olma ihtimali var.\r\nSelravik SQL 2014 ile çalıştığı için SQL 2000 olan bilgisayarda hata vermektedir ve kurulumamaktadır.\r\nTerminal kurulumuna geçilsin mi?", "MSSQL 2000 Bulundu", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                      this.rdbTerminal.Checked = true;
                    }

                }
                // Only major version 6 with minor 0 or 1 can stop setup. For example, version 6.1
                // with an empty ServicePack shows the message and returns false, while 5.x and 6.2
                // pass.
                Version os = Environment.OSVersion.Version;
                switch (os.Major)
                {
                    case 5:
                        switch (os.Minor)
                        {
                            case 1: //Windows XP
                                break;
                            case 2: //Windows XP X64 or Windows Server 2003

                                break;
                        }
                        break;
                    case 6:
                        switch (os.Minor)
                        {
                            case 0: //Vista or Windows Server 2008

                                // This is an exact text comparison, so any other value fails,
                                // including the empty string reported when no service pack is
                                // installed.
                                if (Environment.OSVersion.ServicePack != "Service Pack 2")
                                {
                                    MessageBox.Show("Windows Vista işletim sistemi kullanmaktasınız. \nİşletim sisteminizin Gerekli Service Pack'i kurulu değil. \nLütfen Vista Service Pack 2 Kurunuz.");
                                    Application.Exit();
                                    return false;
                                }
                                break;
                            case 1: //Windows 7 or Windows Server 2008 R2
                                if (Environment.OSVersion.ServicePack != "Service Pack 1")
                                {
                                    MessageBox.Show("Windows 7 işletim sistemi kullanmaktasınız.\nİşletim sisteminizin Gerekli Service Pack'i kurulu değil. \nLütfen Windows 7 Service Pack 1'i Kurunuz.");
                                    Application.Exit();
                                    return false;
                                }
                                break;
                            case 2: //Windows 8 or Windows Server 2012
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Going back from this page is always allowed.
        /// </summary>
        public bool Previous()
        {
            return true;
        }

        private void SetupTypeSelect_Load(object sender, EventArgs e)
        {
            // YoneticiChanged is a plain delegate property, so += combines this handler with the
            // existing ones. Each Load adds one more copy.
            SetupVariables.YoneticiChanged += YoneticiGirisYapti;
        }

        private void YoneticiGirisYapti(bool val)
        {
            // Enabling is one-way: a false value leaves the controls as they are.
            if (val)
            {
                rdbData.Enabled = label3.Enabled = rdbAnaMakine.Enabled =label1.Enabled= val;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupTypeSelect));
            this.lblBaslik = new Label();
            this.rdbAnaMakine = new RadioButton();
            this.rdbTerminal = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.rdbData = new RadioButton();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // lblBaslik
            // 
            this.lblBaslik.AutoSize = true;
            this.lblBaslik.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Bold);
            this.lblBaslik.ForeColor = SystemColors.HotTrack;
            this.lblBaslik.Location = new Point(515, 12);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new Size(248, 29);
            this.lblBaslik.TabIndex = 4;
            this.lblBaslik.Text = "İşlem Seçimi Yapın";
            // 
            // rdbAnaMakine
            // 
            this.rdbAnaMakine.AutoSize = true;
            this.rdbAnaMakine.Enabled = false;
            this.rdbAnaMakine.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.rdbAnaMakine.ForeColor = SystemColors.HotTrack;
            this.rdbAnaMakine.Location = new Point(37, 59);
            this.rdbAnaMakine.Name = "rdbAnaMakine";
            this.rdbAnaMakine.Size = new Size(210, 24);
            this.rdbAnaMakine.TabIndex = 5;
            this.rdbAnaMakine.Text = "Ana Makine Kuracağım";
            this.rdbAnaMakine.UseVisualStyleBackColor = true;
            this.rdbAnaMakine.CheckedChanged += new EventHandler(this.KurulumTipi_CheckedChanged);
            // 
            // rdbTerminal
            // 
            this.rdbTerminal.AutoSize = true;
            this.rdbTerminal.Checked = true;
            this.rdbTerminal.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.rdbTerminal.ForeColor = SystemColors.HotTrack;
            this.rdbTerminal.Location = new Point(37, 183);
            this.rdbTerminal.Name = "rdbTerminal";
            this.rdbTerminal.Size = new Size(184, 24);
            this.rdbTerminal.TabIndex = 5;
            this.rdbTerminal.TabStop = true;
            this.rdbTerminal.Text = "Terminal Kuracağım";
            this.rdbTerminal.UseVisualStyleBackColor = true;
            this.rdbTerminal.CheckedChanged += new EventHandler(this.KurulumTipi_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Enabled = false;
            this.label1.Font = new Font("Microsoft Sans Serif", 12.25F);
            this.label1.ForeColor = SystemColors.HotTrack;
            this.label1.Location = new Point(64, 86);
            this.label1.Name = "label1";
            this.label1.Size = new Size(711, 82);
            this.label1.TabIndex = 6;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 12.25F);
            this.label2.ForeColor = SystemColors.HotTrack;
            this.label2.Location = new Point(64, 209);
            this.label2.Name = "label2";
            this.label2.Size = new Size(699, 32);
            this.label2.TabIndex = 6;
            this.label2.Text = "Terminal Makine içinde önemli bilgi tutulmaz ve bu makine Ana makineye bağlanarak çalışır.";
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // rdbData
            // 
            this.rdbData.AutoSize = true;
            this.rdbData.Enabled = false;
            this.rdbData.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.rdbData.ForeColor = SystemColors.HotTrack;
            this.rdbData.Location = new Point(37, 252);
            this.rdbData.Name = "rdbData";
            this.rdbData.Size = new Size(213, 24);
            this.rdbData.TabIndex = 5;
            this.rdbData.Text = "Datalarımı Aktaracağım";
            this.rdbData.UseVisualStyleBackColor = true;
            this.rdbData.CheckedChanged += new EventHandler(this.KurulumTipi_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Enabled = false;
            this.label3.Font = new Font("Microsoft Sans Serif", 12.25F);
            this.label3.ForeColor = SystemColors.HotTrack;
            this.label3.Location = new Point(64, 278);
            this.label3.Name = "label3";
            this.label3.Size = new Size(699, 53);
            this.label3.TabIndex = 6;
            this.label3.Text = "Data Aktarımı Önceki kullandığınız Eczane Programından Bilgilerinizi Selravik EOS içine aktarmak için kullanılır. Dikkat Edilmezse datanıza hasar verebilir.";
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // SetupTypeSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdbData);
            this.Controls.Add(this.rdbTerminal);
            this.Controls.Add(this.rdbAnaMakine);
            this.Controls.Add(this.lblBaslik);
            this.Name = "SetupTypeSelect";
            this.Size = new Size(800, 350);
            this.Load += new EventHandler(this.SetupTypeSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
