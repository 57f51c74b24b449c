namespace Archiver
{
    partial class FrmArchiver
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip TlsMain;
        private System.Windows.Forms.ToolStripLabel LblFilter;
        private System.Windows.Forms.ToolStripComboBox CbbFilter;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnRemove;
        private System.Windows.Forms.ToolStripButton BtnClear;
        private System.Windows.Forms.ToolStripButton BtnRename;
        private System.Windows.Forms.ToolStripButton BtnArchive;
        private System.Windows.Forms.ToolStripButton BtnDate;
        private System.Windows.Forms.ToolStripButton BtnTags;
        private System.Windows.Forms.ToolStripButton BtnUndo;
        private System.Windows.Forms.ToolStripButton BtnProperties;
        private System.Windows.Forms.ToolStripButton BtnPrint;
        private System.Windows.Forms.ToolStripDropDownButton BtnLog;
        private System.Windows.Forms.ToolStripMenuItem MnuLogShow;
        private System.Windows.Forms.ToolStripMenuItem MnuLogClear;
        private System.Windows.Forms.ToolStripMenuItem MnuLogArchive;
        private System.Windows.Forms.ToolStripButton BtnHelp;
        private System.Windows.Forms.ListView LisFiles;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColPath;
        private System.Windows.Forms.FolderBrowserDialog FldBrowse;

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
            this.TlsMain = new System.Windows.Forms.ToolStrip();
            this.LblFilter = new System.Windows.Forms.ToolStripLabel();
            this.CbbFilter = new System.Windows.Forms.ToolStripComboBox();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_add);
            this.BtnRemove = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_remove);
            this.BtnClear = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_clear);
            this.BtnRename = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_rename);
            this.BtnArchive = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_archive);
            this.BtnDate = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_date);
            this.BtnTags = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_options);
            this.BtnUndo = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_undo);
            this.BtnProperties = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.img_information_icon);
            this.BtnPrint = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.btn_clean);
            this.BtnLog = new System.Windows.Forms.ToolStripDropDownButton(global::Archiver.Properties.Resources.btn_synchronize);
            this.MnuLogShow = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLogClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLogArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnHelp = new System.Windows.Forms.ToolStripButton(global::Archiver.Properties.Resources.img_confirmation_icon);
            this.LisFiles = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColPath = new System.Windows.Forms.ColumnHeader();
            this.FldBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.TlsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlsMain
            // 
            this.CbbFilter.Items.AddRange(new object[] { "*.*", "*.jpg;*.gif;*.png;*.tif", "*.mp3", "*.txt" });
            this.BtnLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MnuLogShow, this.MnuLogClear, this.MnuLogArchive });
            this.TlsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblFilter, this.CbbFilter, this.BtnAdd, this.BtnRemove, this.BtnClear,
            new System.Windows.Forms.ToolStripSeparator(), this.BtnRename, this.BtnArchive, this.BtnDate, this.BtnTags, this.BtnUndo,
            new System.Windows.Forms.ToolStripSeparator(), this.BtnProperties, this.BtnPrint, this.BtnLog, this.BtnHelp});
            this.TlsMain.ImageScalingSize = new System.Drawing.Size(16, 16);
            this.TlsMain.Name = "TlsMain";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            this.BtnRename.Click += new System.EventHandler(this.BtnRename_Click);
            this.BtnArchive.Click += new System.EventHandler(this.BtnArchive_Click);
            this.BtnDate.Click += new System.EventHandler(this.BtnDate_Click);
            this.BtnTags.Click += new System.EventHandler(this.BtnTags_Click);
            this.BtnUndo.Click += new System.EventHandler(this.BtnUndo_Click);
            this.BtnProperties.Click += new System.EventHandler(this.BtnProperties_Click);
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            this.MnuLogShow.Click += new System.EventHandler(this.MnuLogShow_Click);
            this.MnuLogClear.Click += new System.EventHandler(this.MnuLogClear_Click);
            this.MnuLogArchive.Click += new System.EventHandler(this.MnuLogArchive_Click);
            this.BtnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // LisFiles
            // 
            this.LisFiles.AllowDrop = true;
            this.LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColName, this.ColPath });
            this.LisFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisFiles.FullRowSelect = true;
            this.LisFiles.HideSelection = false;
            this.LisFiles.Name = "LisFiles";
            this.LisFiles.View = System.Windows.Forms.View.Details;
            this.LisFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisFiles_ColumnClick);
            this.LisFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.LisFiles_DragDrop);
            this.LisFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.LisFiles_DragEnter);
            this.ColName.Width = 200;
            this.ColPath.Width = 500;
            // 
            // FrmArchiver
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.LisFiles);
            this.Controls.Add(this.TlsMain);
            this.Icon = System.Drawing.Icon.FromHandle(global::Archiver.Properties.Resources.Archiver.GetHicon());
            this.Name = "FrmArchiver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmArchiver_FormClosing);
            this.TlsMain.ResumeLayout(false);
            this.TlsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
