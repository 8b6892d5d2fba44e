namespace archive
{
    partial class Scanner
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
            this.label1 = new System.Windows.Forms.Label();
            this.DocName = new System.Windows.Forms.TextBox();
            this.ScanPage = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.Text = "שם המסמך";
            // 
            // DocName
            // 
            this.DocName.Location = new System.Drawing.Point(90, 12);
            this.DocName.Name = "DocName";
            this.DocName.Size = new System.Drawing.Size(220, 20);
            this.DocName.TabIndex = 0;
            // 
            // ScanPage
            // 
            this.ScanPage.Location = new System.Drawing.Point(110, 45);
            this.ScanPage.Name = "ScanPage";
            this.ScanPage.Size = new System.Drawing.Size(100, 25);
            this.ScanPage.TabIndex = 1;
            this.ScanPage.Text = "סרוק";
            this.ScanPage.Click += new System.EventHandler(this.ScanPage_Click);
            // 
            // Scanner
            // 
            this.AcceptButton = this.ScanPage;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DocName);
            this.Controls.Add(this.ScanPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scanner";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "סריקת מסמך";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox DocName;
        private System.Windows.Forms.Button ScanPage;
    }
}
