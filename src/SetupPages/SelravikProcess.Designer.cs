namespace TalreTo.SetupPages
{
    partial class SelravikProcess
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPCName = new System.Windows.Forms.TextBox();
            this.lblEczane = new System.Windows.Forms.Label();
            this.txtEczane = new System.Windows.Forms.TextBox();
            this.lstP = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
            this.lblTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(283, 29);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Selravik EOS Yükleniyor";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(330, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(470, 29);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(3, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "PC Adı";
            // 
            // lblPCName
            // 
            this.lblPCName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPCName.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPCName.Location = new System.Drawing.Point(58, 39);
            this.lblPCName.Name = "lblPCName";
            this.lblPCName.Size = new System.Drawing.Size(146, 22);
            this.lblPCName.TabIndex = 5;
            // 
            // lblEczane
            // 
            this.lblEczane.AutoSize = true;
            this.lblEczane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblEczane.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEczane.Location = new System.Drawing.Point(237, 42);
            this.lblEczane.Name = "lblEczane";
            this.lblEczane.Size = new System.Drawing.Size(53, 16);
            this.lblEczane.TabIndex = 2;
            this.lblEczane.Text = "Eczane";
            // 
            // txtEczane
            // 
            this.txtEczane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtEczane.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtEczane.Location = new System.Drawing.Point(296, 39);
            this.txtEczane.Name = "txtEczane";
            this.txtEczane.Size = new System.Drawing.Size(146, 22);
            this.txtEczane.TabIndex = 5;
            // 
            // lstP
            // 
            this.lstP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lstP.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lstP.FullRowSelect = true;
            this.lstP.GridLines = true;
            this.lstP.Location = new System.Drawing.Point(3, 67);
            this.lstP.Name = "lstP";
            this.lstP.Size = new System.Drawing.Size(794, 280);
            this.lstP.TabIndex = 6;
            this.lstP.UseCompatibleStateImageBehavior = false;
            this.lstP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Zaman";
            this.columnHeader1.Width = 76;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Aşama";
            this.columnHeader2.Width = 206;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "İşlem";
            this.columnHeader3.Width = 376;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Durum";
            this.columnHeader4.Width = 103;
            // 
            // SelravikProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lstP);
            this.Controls.Add(this.txtEczane);
            this.Controls.Add(this.lblPCName);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblEczane);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Name = "SelravikProcess";
            this.Size = new System.Drawing.Size(800, 350);
            this.Load += new System.EventHandler(this.SelravikProcess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox lblPCName;
        private System.Windows.Forms.Label lblEczane;
        private System.Windows.Forms.TextBox txtEczane;
        private System.Windows.Forms.ListView lstP;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
