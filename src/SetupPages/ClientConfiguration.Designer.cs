namespace TalreTo.SetupPages
{
    partial class ClientConfiguration
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblBaslik = new System.Windows.Forms.Label();
            this.lblAnaMakineAdi = new System.Windows.Forms.Label();
            this.txtAnaMakineAdi = new System.Windows.Forms.TextBox();
            this.lblAciklama = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBaslik
            // 
            this.lblBaslik.AutoSize = true;
            this.lblBaslik.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblBaslik.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblBaslik.Location = new System.Drawing.Point(540, 12);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(223, 29);
            this.lblBaslik.TabIndex = 0;
            this.lblBaslik.Text = "Terminal Ayarları";
            // 
            // lblAnaMakineAdi
            // 
            this.lblAnaMakineAdi.AutoSize = true;
            this.lblAnaMakineAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblAnaMakineAdi.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnaMakineAdi.Location = new System.Drawing.Point(37, 80);
            this.lblAnaMakineAdi.Name = "lblAnaMakineAdi";
            this.lblAnaMakineAdi.Size = new System.Drawing.Size(150, 20);
            this.lblAnaMakineAdi.TabIndex = 1;
            this.lblAnaMakineAdi.Text = "Ana Makinenin Adı";
            // 
            // txtAnaMakineAdi
            // 
            this.txtAnaMakineAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtAnaMakineAdi.Location = new System.Drawing.Point(230, 77);
            this.txtAnaMakineAdi.Name = "txtAnaMakineAdi";
            this.txtAnaMakineAdi.Size = new System.Drawing.Size(300, 26);
            this.txtAnaMakineAdi.TabIndex = 2;
            // 
            // lblAciklama
            // 
            this.lblAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.lblAciklama.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAciklama.Location = new System.Drawing.Point(37, 125);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(726, 53);
            this.lblAciklama.TabIndex = 3;
            this.lblAciklama.Text = "Terminal, veritabanına Ana Makine üzerinden bağlanır. Ana Makine olarak kurulmuş bilgisayarın adını yazınız.";
            // 
            // ClientConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblAciklama);
            this.Controls.Add(this.txtAnaMakineAdi);
            this.Controls.Add(this.lblAnaMakineAdi);
            this.Controls.Add(this.lblBaslik);
            this.Name = "ClientConfiguration";
            this.Size = new System.Drawing.Size(800, 350);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBaslik;
        private System.Windows.Forms.Label lblAnaMakineAdi;
        private System.Windows.Forms.TextBox txtAnaMakineAdi;
        private System.Windows.Forms.Label lblAciklama;
    }
}
