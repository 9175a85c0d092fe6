namespace TalreTo
{
    partial class Son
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
            this.lblAciklama = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBaslik
            // 
            this.lblBaslik.AutoSize = true;
            this.lblBaslik.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Bold);
            this.lblBaslik.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblBaslik.Location = new System.Drawing.Point(520, 12);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(243, 29);
            this.lblBaslik.TabIndex = 0;
            this.lblBaslik.Text = "Kurulum Tamamlandı";
            // 
            // lblAciklama
            // 
            this.lblAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.lblAciklama.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAciklama.Location = new System.Drawing.Point(37, 80);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(726, 53);
            this.lblAciklama.TabIndex = 1;
            this.lblAciklama.Text = "Kurulum işlemleri tamamlandı. Sihirbazı kapatmak için Bitir düğmesine basınız.";
            // 
            // Son
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblAciklama);
            this.Controls.Add(this.lblBaslik);
            this.Name = "Son";
            this.Size = new System.Drawing.Size(800, 350);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBaslik;
        private System.Windows.Forms.Label lblAciklama;
    }
}
