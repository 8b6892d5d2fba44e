namespace archive
{
    partial class Archive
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Archive));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Tb = new System.Windows.Forms.ToolStrip();
            this.AddFile = new System.Windows.Forms.ToolStripButton();
            this.Scan = new System.Windows.Forms.ToolStripButton();
            this.Rename = new System.Windows.Forms.ToolStripButton();
            this.Deletefile = new System.Windows.Forms.ToolStripButton();
            this.View = new System.Windows.Forms.ToolStripButton();
            this.NewDir = new System.Windows.Forms.ToolStripButton();
            this.DirBack = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Mystat = new System.Windows.Forms.ToolStripStatusLabel();
            this.MyDir = new System.Windows.Forms.ToolStripStatusLabel();
            this.Lv = new System.Windows.Forms.DataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LvMenustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuScan = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.Tb.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lv)).BeginInit();
            this.LvMenustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tb
            // 
            this.Tb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFile,
            this.Scan,
            this.Rename,
            this.Deletefile,
            this.View,
            this.NewDir,
            this.DirBack});
            this.Tb.Location = new System.Drawing.Point(0, 0);
            this.Tb.Name = "Tb";
            this.Tb.Size = new System.Drawing.Size(756, 54);
            this.Tb.TabIndex = 0;
            this.Tb.Text = "toolStrip1";
            this.Tb.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Tb_ItemClicked);
            // 
            // AddFile
            // 
            this.AddFile.Image = ((System.Drawing.Image)(resources.GetObject("AddFile.Image")));
            this.AddFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddFile.Name = "AddFile";
            this.AddFile.Size = new System.Drawing.Size(81, 51);
            this.AddFile.Text = "הוספת מסמך";
            this.AddFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddFile.Click += new System.EventHandler(this.AddFile_Click);
            // 
            // Scan
            // 
            this.Scan.Image = ((System.Drawing.Image)(resources.GetObject("Scan.Image")));
            this.Scan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Scan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Scan.Name = "Scan";
            this.Scan.Size = new System.Drawing.Size(71, 51);
            this.Scan.Text = "סרוק מסמך";
            this.Scan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Scan.Click += new System.EventHandler(this.Scan_Click);
            // 
            // Rename
            // 
            this.Rename.Image = ((System.Drawing.Image)(resources.GetObject("Rename.Image")));
            this.Rename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Rename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Rename.Name = "Rename";
            this.Rename.Size = new System.Drawing.Size(53, 51);
            this.Rename.Text = "שנה שם";
            this.Rename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rename.Click += new System.EventHandler(this.Rename_Click);
            // 
            // Deletefile
            // 
            this.Deletefile.Image = ((System.Drawing.Image)(resources.GetObject("Deletefile.Image")));
            this.Deletefile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Deletefile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Deletefile.Name = "Deletefile";
            this.Deletefile.Size = new System.Drawing.Size(69, 51);
            this.Deletefile.Text = "מחק מסמך";
            this.Deletefile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Deletefile.Click += new System.EventHandler(this.Deletefile_Click);
            // 
            // View
            // 
            this.View.Image = ((System.Drawing.Image)(resources.GetObject("View.Image")));
            this.View.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.View.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.View.Name = "View";
            this.View.Size = new System.Drawing.Size(75, 51);
            this.View.Text = "צפה במסמך";
            this.View.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.View.Click += new System.EventHandler(this.View_Click);
            // 
            // NewDir
            // 
            this.NewDir.Image = ((System.Drawing.Image)(resources.GetObject("NewDir.Image")));
            this.NewDir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewDir.Name = "NewDir";
            this.NewDir.Size = new System.Drawing.Size(65, 51);
            this.NewDir.Text = "צור ספריה";
            this.NewDir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewDir.ToolTipText = "צור ספריה חדשה";
            this.NewDir.Click += new System.EventHandler(this.NewDir_Click);
            // 
            // DirBack
            // 
            this.DirBack.Image = ((System.Drawing.Image)(resources.GetObject("DirBack.Image")));
            this.DirBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DirBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DirBack.Name = "DirBack";
            this.DirBack.Size = new System.Drawing.Size(82, 51);
            this.DirBack.Text = "ספריה קודמת";
            this.DirBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DirBack.Click += new System.EventHandler(this.DirBack_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mystat,
            this.MyDir});
            this.statusStrip1.Location = new System.Drawing.Point(0, 371);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(756, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Mystat
            // 
            this.Mystat.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mystat.Name = "Mystat";
            this.Mystat.Size = new System.Drawing.Size(370, 17);
            this.Mystat.Spring = true;
            this.Mystat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MyDir
            // 
            this.MyDir.Name = "MyDir";
            this.MyDir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MyDir.Size = new System.Drawing.Size(370, 17);
            this.MyDir.Spring = true;
            this.MyDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lv
            // 
            this.Lv.AllowDrop = true;
            this.Lv.AllowUserToAddRows = false;
            this.Lv.AllowUserToDeleteRows = false;
            this.Lv.AllowUserToResizeColumns = false;
            this.Lv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.Lv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Lv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lv.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Lv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Lv.ColumnHeadersHeight = 30;
            this.Lv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Lv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column5,
            this.Column4});
            this.Lv.ContextMenuStrip = this.LvMenustrip;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Lv.DefaultCellStyle = dataGridViewCellStyle3;
            this.Lv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Lv.EnableHeadersVisualStyles = false;
            this.Lv.Location = new System.Drawing.Point(0, 57);
            this.Lv.MultiSelect = false;
            this.Lv.Name = "Lv";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Lv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Lv.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            this.Lv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.Lv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Lv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Lv.Size = new System.Drawing.Size(756, 311);
            this.Lv.TabIndex = 3;
            this.Lv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Lv_CellContentClick);
            this.Lv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Lv_CellEndEdit);
            this.Lv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Lv_CellPainting);
            this.Lv.DragDrop += new System.Windows.Forms.DragEventHandler(this.Lv_DragDrop);
            this.Lv.DragEnter += new System.Windows.Forms.DragEventHandler(this.Lv_DragEnter);
            this.Lv.DoubleClick += new System.EventHandler(this.Lv_DoubleClick);
            this.Lv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Lv_KeyDown);
            this.Lv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Lv_MouseMove);
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.FillWeight = 7.593909F;
            this.Column6.HeaderText = "";
            this.Column6.Name = "Column6";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 19.91762F;
            this.Column1.HeaderText = "תא\' שמירה";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.FillWeight = 19.91762F;
            this.Column2.HeaderText = " שינוי אחרון";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 89.62927F;
            this.Column3.HeaderText = "שם המסמך";
            this.Column3.Name = "Column3";
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.FillWeight = 28.0322F;
            this.Column5.HeaderText = "סיומת";
            this.Column5.Name = "Column5";
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 21.90938F;
            this.Column4.HeaderText = "סוג";
            this.Column4.Name = "Column4";
            // 
            // LvMenustrip
            // 
            this.LvMenustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAdd,
            this.MnuScan,
            this.MnuRen,
            this.MnuDel,
            this.MnuShow,
            this.toolStripMenuItem1,
            this.MnuCopy,
            this.MnuPaste});
            this.LvMenustrip.Name = "LvMenustrip";
            this.LvMenustrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LvMenustrip.Size = new System.Drawing.Size(155, 164);
            // 
            // MnuAdd
            // 
            this.MnuAdd.Name = "MnuAdd";
            this.MnuAdd.Size = new System.Drawing.Size(154, 22);
            this.MnuAdd.Text = "הוספת מסמך";
            this.MnuAdd.Click += new System.EventHandler(this.MnuAdd_Click);
            // 
            // MnuScan
            // 
            this.MnuScan.Name = "MnuScan";
            this.MnuScan.Size = new System.Drawing.Size(154, 22);
            this.MnuScan.Text = "סרוק מסממך";
            this.MnuScan.Click += new System.EventHandler(this.MnuScan_Click);
            // 
            // MnuRen
            // 
            this.MnuRen.Name = "MnuRen";
            this.MnuRen.Size = new System.Drawing.Size(154, 22);
            this.MnuRen.Text = "שנה שם";
            this.MnuRen.Click += new System.EventHandler(this.MnuRen_Click);
            // 
            // MnuDel
            // 
            this.MnuDel.Name = "MnuDel";
            this.MnuDel.Size = new System.Drawing.Size(154, 22);
            this.MnuDel.Text = "מחק מסמך";
            this.MnuDel.Click += new System.EventHandler(this.MnuDel_Click);
            // 
            // MnuShow
            // 
            this.MnuShow.Name = "MnuShow";
            this.MnuShow.Size = new System.Drawing.Size(154, 22);
            this.MnuShow.Text = "צפה במסמך";
            this.MnuShow.Click += new System.EventHandler(this.MnuShow_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 6);
            // 
            // MnuCopy
            // 
            this.MnuCopy.Name = "MnuCopy";
            this.MnuCopy.Size = new System.Drawing.Size(154, 22);
            this.MnuCopy.Text = "העתק לסלסלה";
            this.MnuCopy.Click += new System.EventHandler(this.MnuCopy_Click);
            // 
            // MnuPaste
            // 
            this.MnuPaste.Name = "MnuPaste";
            this.MnuPaste.Size = new System.Drawing.Size(154, 22);
            this.MnuPaste.Text = "הדבק";
            this.MnuPaste.Click += new System.EventHandler(this.MnuPaste_Click);
            // 
            // Archive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 393);
            this.Controls.Add(this.Lv);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Tb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Archive";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ארכיון מסמכים";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Archive_FormClosing);
            this.Load += new System.EventHandler(this.Archive_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Archive_KeyDown);
            this.Tb.ResumeLayout(false);
            this.Tb.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lv)).EndInit();
            this.LvMenustrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip Tb;
        private System.Windows.Forms.ToolStripButton AddFile;
        private System.Windows.Forms.ToolStripButton Scan;
        private System.Windows.Forms.ToolStripButton Rename;
        private System.Windows.Forms.ToolStripButton Deletefile;
        private System.Windows.Forms.ToolStripButton View;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView Lv;
        private System.Windows.Forms.ToolStripStatusLabel Mystat;
        private System.Windows.Forms.ContextMenuStrip LvMenustrip;
        private System.Windows.Forms.ToolStripMenuItem MnuAdd;
        private System.Windows.Forms.ToolStripMenuItem MnuScan;
        private System.Windows.Forms.ToolStripMenuItem MnuRen;
        private System.Windows.Forms.ToolStripMenuItem MnuDel;
        private System.Windows.Forms.ToolStripMenuItem MnuShow;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MnuPaste;
        private System.Windows.Forms.ToolStripMenuItem MnuCopy;
        private System.Windows.Forms.DataGridViewImageColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.ToolStripStatusLabel MyDir;
        private System.Windows.Forms.ToolStripButton NewDir;
        private System.Windows.Forms.ToolStripButton DirBack;
    }
}
