namespace archive
{
    partial class NewDir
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
            this.DirName = new System.Windows.Forms.TextBox();
            this.Create = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.Text = "שם הספריה";
            // 
            // DirName
            // 
            this.DirName.Location = new System.Drawing.Point(90, 12);
            this.DirName.Name = "DirName";
            this.DirName.Size = new System.Drawing.Size(220, 20);
            this.DirName.TabIndex = 0;
            // 
            // Create
            // 
            this.Create.Location = new System.Drawing.Point(110, 45);
            this.Create.Name = "Create";
            this.Create.Size = new System.Drawing.Size(100, 25);
            this.Create.TabIndex = 1;
            this.Create.Text = "צור ספריה";
            this.Create.Click += new System.EventHandler(this.Create_Click);
            // 
            // NewDir
            // 
            this.AcceptButton = this.Create;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DirName);
            this.Controls.Add(this.Create);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDir";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "צור ספריה חדשה";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox DirName;
        private System.Windows.Forms.Button Create;
    }
}
