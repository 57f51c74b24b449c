namespace Archiver
{
    partial class FrmTagFiles
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent ()
        {
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.ChkPreview = new System.Windows.Forms.CheckBox();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.PnlTrackNo = new System.Windows.Forms.Panel();
            this.LblTrackNoStep = new System.Windows.Forms.Label();
            this.EdtTrackNoStep = new System.Windows.Forms.TextBox();
            this.LblTrackNoStart = new System.Windows.Forms.Label();
            this.EdtTrackNoStart = new System.Windows.Forms.TextBox();
            this.ChkTrackNoNumbering = new System.Windows.Forms.CheckBox();
            this.EdtTrackNo = new System.Windows.Forms.TextBox();
            this.ChkTrackNo = new System.Windows.Forms.CheckBox();
            this.PnlYear = new System.Windows.Forms.Panel();
            this.ChkYearFileDate = new System.Windows.Forms.CheckBox();
            this.EdtYear = new System.Windows.Forms.TextBox();
            this.ChkYear = new System.Windows.Forms.CheckBox();
            this.PnlTitle = new System.Windows.Forms.Panel();
            this.ChkTitleEnd = new System.Windows.Forms.CheckBox();
            this.ChkTitleStart = new System.Windows.Forms.CheckBox();
            this.EdtTitleEnd = new System.Windows.Forms.TextBox();
            this.EdtTitleStart = new System.Windows.Forms.TextBox();
            this.ChkTitleFileName = new System.Windows.Forms.CheckBox();
            this.EdtTitle = new System.Windows.Forms.TextBox();
            this.PnlAlbum = new System.Windows.Forms.Panel();
            this.ChkAlbumEnd = new System.Windows.Forms.CheckBox();
            this.ChkAlbumStart = new System.Windows.Forms.CheckBox();
            this.EdtAlbumEnd = new System.Windows.Forms.TextBox();
            this.EdtAlbumStart = new System.Windows.Forms.TextBox();
            this.ChkAlbumFolder = new System.Windows.Forms.CheckBox();
            this.ChkAlbumFileName = new System.Windows.Forms.CheckBox();
            this.EdtAlbum = new System.Windows.Forms.TextBox();
            this.ChkAlbum = new System.Windows.Forms.CheckBox();
            this.PnlArtist = new System.Windows.Forms.Panel();
            this.ChkArtistEnd = new System.Windows.Forms.CheckBox();
            this.ChkArtistStart = new System.Windows.Forms.CheckBox();
            this.EdtArtistEnd = new System.Windows.Forms.TextBox();
            this.EdtArtistStart = new System.Windows.Forms.TextBox();
            this.ChkArtistFolder = new System.Windows.Forms.CheckBox();
            this.ChkArtistFileName = new System.Windows.Forms.CheckBox();
            this.EdtArtist = new System.Windows.Forms.TextBox();
            this.ChkConfirmChanges = new System.Windows.Forms.CheckBox();
            this.ChkTitle = new System.Windows.Forms.CheckBox();
            this.ChkArtist = new System.Windows.Forms.CheckBox();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.LisFiles = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColTitle = new System.Windows.Forms.ColumnHeader();
            this.ColNewTitle = new System.Windows.Forms.ColumnHeader();
            this.ColArtist = new System.Windows.Forms.ColumnHeader();
            this.ColNewArtist = new System.Windows.Forms.ColumnHeader();
            this.ColAlbum = new System.Windows.Forms.ColumnHeader();
            this.ColNewAlbum = new System.Windows.Forms.ColumnHeader();
            this.ColYear = new System.Windows.Forms.ColumnHeader();
            this.ColNewYear = new System.Windows.Forms.ColumnHeader();
            this.ColTrackNo = new System.Windows.Forms.ColumnHeader();
            this.ColNewTrackNo = new System.Windows.Forms.ColumnHeader();
            this.PnlButtons.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.PnlTrackNo.SuspendLayout();
            this.PnlYear.SuspendLayout();
            this.PnlTitle.SuspendLayout();
            this.PnlAlbum.SuspendLayout();
            this.PnlArtist.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnCancel);
            this.PnlButtons.Controls.Add(this.BtnOK);
            this.PnlButtons.Controls.Add(this.ChkPreview);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 389);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(684, 42);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(345, 8);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(120, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(219, 8);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(120, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // ChkPreview
            // 
            this.ChkPreview.AutoSize = true;
            this.ChkPreview.Location = new System.Drawing.Point(12, 12);
            this.ChkPreview.Name = "ChkPreview";
            this.ChkPreview.Size = new System.Drawing.Size(69, 19);
            this.ChkPreview.TabIndex = 0;
            this.ChkPreview.Text = "Preview";
            this.ChkPreview.UseVisualStyleBackColor = true;
            this.ChkPreview.CheckedChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // PnlTop
            // 
            this.PnlTop.BackColor = System.Drawing.Color.White;
            this.PnlTop.Controls.Add(this.PnlTrackNo);
            this.PnlTop.Controls.Add(this.ChkTrackNo);
            this.PnlTop.Controls.Add(this.PnlYear);
            this.PnlTop.Controls.Add(this.ChkYear);
            this.PnlTop.Controls.Add(this.PnlTitle);
            this.PnlTop.Controls.Add(this.PnlAlbum);
            this.PnlTop.Controls.Add(this.ChkAlbum);
            this.PnlTop.Controls.Add(this.PnlArtist);
            this.PnlTop.Controls.Add(this.ChkConfirmChanges);
            this.PnlTop.Controls.Add(this.ChkTitle);
            this.PnlTop.Controls.Add(this.ChkArtist);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(684, 323);
            this.PnlTop.TabIndex = 0;
            // 
            // PnlTrackNo
            // 
            this.PnlTrackNo.Controls.Add(this.LblTrackNoStep);
            this.PnlTrackNo.Controls.Add(this.EdtTrackNoStep);
            this.PnlTrackNo.Controls.Add(this.LblTrackNoStart);
            this.PnlTrackNo.Controls.Add(this.EdtTrackNoStart);
            this.PnlTrackNo.Controls.Add(this.ChkTrackNoNumbering);
            this.PnlTrackNo.Controls.Add(this.EdtTrackNo);
            this.PnlTrackNo.Location = new System.Drawing.Point(353, 216);
            this.PnlTrackNo.Name = "PnlTrackNo";
            this.PnlTrackNo.Size = new System.Drawing.Size(319, 61);
            this.PnlTrackNo.TabIndex = 9;
            this.PnlTrackNo.Visible = false;
            // 
            // LblTrackNoStep
            // 
            this.LblTrackNoStep.AutoSize = true;
            this.LblTrackNoStep.Location = new System.Drawing.Point(159, 33);
            this.LblTrackNoStep.Name = "LblTrackNoStep";
            this.LblTrackNoStep.Size = new System.Drawing.Size(32, 15);
            this.LblTrackNoStep.TabIndex = 4;
            this.LblTrackNoStep.Text = "Step";
            this.LblTrackNoStep.Visible = false;
            // 
            // EdtTrackNoStep
            // 
            this.EdtTrackNoStep.Location = new System.Drawing.Point(270, 30);
            this.EdtTrackNoStep.Name = "EdtTrackNoStep";
            this.EdtTrackNoStep.Size = new System.Drawing.Size(36, 21);
            this.EdtTrackNoStep.TabIndex = 5;
            this.EdtTrackNoStep.Visible = false;
            this.EdtTrackNoStep.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // LblTrackNoStart
            // 
            this.LblTrackNoStart.AutoSize = true;
            this.LblTrackNoStart.Location = new System.Drawing.Point(7, 33);
            this.LblTrackNoStart.Name = "LblTrackNoStart";
            this.LblTrackNoStart.Size = new System.Drawing.Size(32, 15);
            this.LblTrackNoStart.TabIndex = 2;
            this.LblTrackNoStart.Text = "Start";
            this.LblTrackNoStart.Visible = false;
            // 
            // EdtTrackNoStart
            // 
            this.EdtTrackNoStart.Location = new System.Drawing.Point(118, 30);
            this.EdtTrackNoStart.Name = "EdtTrackNoStart";
            this.EdtTrackNoStart.Size = new System.Drawing.Size(36, 21);
            this.EdtTrackNoStart.TabIndex = 3;
            this.EdtTrackNoStart.Visible = false;
            this.EdtTrackNoStart.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkTrackNoNumbering
            // 
            this.ChkTrackNoNumbering.AutoSize = true;
            this.ChkTrackNoNumbering.Location = new System.Drawing.Point(64, 5);
            this.ChkTrackNoNumbering.Name = "ChkTrackNoNumbering";
            this.ChkTrackNoNumbering.Size = new System.Drawing.Size(88, 19);
            this.ChkTrackNoNumbering.TabIndex = 1;
            this.ChkTrackNoNumbering.Text = "Numbering";
            this.ChkTrackNoNumbering.UseVisualStyleBackColor = true;
            this.ChkTrackNoNumbering.CheckedChanged += new System.EventHandler(this.ChkTrackNoNumbering_CheckedChanged);
            // 
            // EdtTrackNo
            // 
            this.EdtTrackNo.Location = new System.Drawing.Point(3, 3);
            this.EdtTrackNo.Name = "EdtTrackNo";
            this.EdtTrackNo.Size = new System.Drawing.Size(36, 21);
            this.EdtTrackNo.TabIndex = 0;
            this.EdtTrackNo.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkTrackNo
            // 
            this.ChkTrackNo.BackColor = System.Drawing.Color.Gold;
            this.ChkTrackNo.Location = new System.Drawing.Point(353, 190);
            this.ChkTrackNo.Name = "ChkTrackNo";
            this.ChkTrackNo.Size = new System.Drawing.Size(319, 22);
            this.ChkTrackNo.TabIndex = 8;
            this.ChkTrackNo.Text = "Change track number";
            this.ChkTrackNo.UseVisualStyleBackColor = false;
            this.ChkTrackNo.CheckedChanged += new System.EventHandler(this.ChkTrackNo_CheckedChanged);
            // 
            // PnlYear
            // 
            this.PnlYear.Controls.Add(this.ChkYearFileDate);
            this.PnlYear.Controls.Add(this.EdtYear);
            this.PnlYear.Location = new System.Drawing.Point(353, 149);
            this.PnlYear.Name = "PnlYear";
            this.PnlYear.Size = new System.Drawing.Size(319, 35);
            this.PnlYear.TabIndex = 7;
            this.PnlYear.Visible = false;
            // 
            // ChkYearFileDate
            // 
            this.ChkYearFileDate.AutoSize = true;
            this.ChkYearFileDate.Location = new System.Drawing.Point(64, 5);
            this.ChkYearFileDate.Name = "ChkYearFileDate";
            this.ChkYearFileDate.Size = new System.Drawing.Size(142, 19);
            this.ChkYearFileDate.TabIndex = 1;
            this.ChkYearFileDate.Text = "Set equal to filename";
            this.ChkYearFileDate.UseVisualStyleBackColor = true;
            this.ChkYearFileDate.CheckedChanged += new System.EventHandler(this.ChkYearFileDate_CheckedChanged);
            // 
            // EdtYear
            // 
            this.EdtYear.Location = new System.Drawing.Point(3, 3);
            this.EdtYear.Name = "EdtYear";
            this.EdtYear.Size = new System.Drawing.Size(55, 21);
            this.EdtYear.TabIndex = 0;
            this.EdtYear.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkYear
            // 
            this.ChkYear.BackColor = System.Drawing.Color.Gold;
            this.ChkYear.Location = new System.Drawing.Point(353, 123);
            this.ChkYear.Name = "ChkYear";
            this.ChkYear.Size = new System.Drawing.Size(319, 22);
            this.ChkYear.TabIndex = 6;
            this.ChkYear.Text = "Change year";
            this.ChkYear.UseVisualStyleBackColor = false;
            this.ChkYear.CheckedChanged += new System.EventHandler(this.ChkYear_CheckedChanged);
            // 
            // PnlTitle
            // 
            this.PnlTitle.Controls.Add(this.ChkTitleEnd);
            this.PnlTitle.Controls.Add(this.ChkTitleStart);
            this.PnlTitle.Controls.Add(this.EdtTitleEnd);
            this.PnlTitle.Controls.Add(this.EdtTitleStart);
            this.PnlTitle.Controls.Add(this.ChkTitleFileName);
            this.PnlTitle.Controls.Add(this.EdtTitle);
            this.PnlTitle.Location = new System.Drawing.Point(353, 33);
            this.PnlTitle.Name = "PnlTitle";
            this.PnlTitle.Size = new System.Drawing.Size(319, 84);
            this.PnlTitle.TabIndex = 5;
            this.PnlTitle.Visible = false;
            // 
            // ChkTitleEnd
            // 
            this.ChkTitleEnd.AutoSize = true;
            this.ChkTitleEnd.Location = new System.Drawing.Point(170, 55);
            this.ChkTitleEnd.Name = "ChkTitleEnd";
            this.ChkTitleEnd.Size = new System.Drawing.Size(51, 19);
            this.ChkTitleEnd.TabIndex = 5;
            this.ChkTitleEnd.Text = "Until";
            this.ChkTitleEnd.UseVisualStyleBackColor = true;
            this.ChkTitleEnd.Visible = false;
            this.ChkTitleEnd.CheckedChanged += new System.EventHandler(this.ChkTitleEnd_CheckedChanged);
            // 
            // ChkTitleStart
            // 
            this.ChkTitleStart.AutoSize = true;
            this.ChkTitleStart.Location = new System.Drawing.Point(3, 55);
            this.ChkTitleStart.Name = "ChkTitleStart";
            this.ChkTitleStart.Size = new System.Drawing.Size(55, 19);
            this.ChkTitleStart.TabIndex = 3;
            this.ChkTitleStart.Text = "From";
            this.ChkTitleStart.UseVisualStyleBackColor = true;
            this.ChkTitleStart.Visible = false;
            this.ChkTitleStart.CheckedChanged += new System.EventHandler(this.ChkTitleStart_CheckedChanged);
            // 
            // EdtTitleEnd
            // 
            this.EdtTitleEnd.Location = new System.Drawing.Point(270, 53);
            this.EdtTitleEnd.Name = "EdtTitleEnd";
            this.EdtTitleEnd.Size = new System.Drawing.Size(46, 21);
            this.EdtTitleEnd.TabIndex = 6;
            this.EdtTitleEnd.Visible = false;
            this.EdtTitleEnd.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // EdtTitleStart
            // 
            this.EdtTitleStart.Location = new System.Drawing.Point(118, 53);
            this.EdtTitleStart.Name = "EdtTitleStart";
            this.EdtTitleStart.Size = new System.Drawing.Size(46, 21);
            this.EdtTitleStart.TabIndex = 4;
            this.EdtTitleStart.Visible = false;
            this.EdtTitleStart.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkTitleFileName
            // 
            this.ChkTitleFileName.AutoSize = true;
            this.ChkTitleFileName.Location = new System.Drawing.Point(3, 30);
            this.ChkTitleFileName.Name = "ChkTitleFileName";
            this.ChkTitleFileName.Size = new System.Drawing.Size(142, 19);
            this.ChkTitleFileName.TabIndex = 1;
            this.ChkTitleFileName.Text = "Set equal to filename";
            this.ChkTitleFileName.UseVisualStyleBackColor = true;
            this.ChkTitleFileName.CheckedChanged += new System.EventHandler(this.ChkTitleFileName_CheckedChanged);
            // 
            // EdtTitle
            // 
            this.EdtTitle.Location = new System.Drawing.Point(3, 3);
            this.EdtTitle.Name = "EdtTitle";
            this.EdtTitle.Size = new System.Drawing.Size(313, 21);
            this.EdtTitle.TabIndex = 0;
            this.EdtTitle.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // PnlAlbum
            // 
            this.PnlAlbum.Controls.Add(this.ChkAlbumEnd);
            this.PnlAlbum.Controls.Add(this.ChkAlbumStart);
            this.PnlAlbum.Controls.Add(this.EdtAlbumEnd);
            this.PnlAlbum.Controls.Add(this.EdtAlbumStart);
            this.PnlAlbum.Controls.Add(this.ChkAlbumFolder);
            this.PnlAlbum.Controls.Add(this.ChkAlbumFileName);
            this.PnlAlbum.Controls.Add(this.EdtAlbum);
            this.PnlAlbum.Location = new System.Drawing.Point(12, 175);
            this.PnlAlbum.Name = "PnlAlbum";
            this.PnlAlbum.Size = new System.Drawing.Size(319, 110);
            this.PnlAlbum.TabIndex = 3;
            this.PnlAlbum.Visible = false;
            // 
            // ChkAlbumEnd
            // 
            this.ChkAlbumEnd.AutoSize = true;
            this.ChkAlbumEnd.Location = new System.Drawing.Point(170, 83);
            this.ChkAlbumEnd.Name = "ChkAlbumEnd";
            this.ChkAlbumEnd.Size = new System.Drawing.Size(51, 19);
            this.ChkAlbumEnd.TabIndex = 5;
            this.ChkAlbumEnd.Text = "Until";
            this.ChkAlbumEnd.UseVisualStyleBackColor = true;
            this.ChkAlbumEnd.Visible = false;
            this.ChkAlbumEnd.CheckedChanged += new System.EventHandler(this.ChkAlbumEnd_CheckedChanged);
            // 
            // ChkAlbumStart
            // 
            this.ChkAlbumStart.AutoSize = true;
            this.ChkAlbumStart.Location = new System.Drawing.Point(3, 83);
            this.ChkAlbumStart.Name = "ChkAlbumStart";
            this.ChkAlbumStart.Size = new System.Drawing.Size(55, 19);
            this.ChkAlbumStart.TabIndex = 3;
            this.ChkAlbumStart.Text = "From";
            this.ChkAlbumStart.UseVisualStyleBackColor = true;
            this.ChkAlbumStart.Visible = false;
            this.ChkAlbumStart.CheckedChanged += new System.EventHandler(this.ChkAlbumStart_CheckedChanged);
            // 
            // EdtAlbumEnd
            // 
            this.EdtAlbumEnd.Location = new System.Drawing.Point(270, 81);
            this.EdtAlbumEnd.Name = "EdtAlbumEnd";
            this.EdtAlbumEnd.Size = new System.Drawing.Size(46, 21);
            this.EdtAlbumEnd.TabIndex = 6;
            this.EdtAlbumEnd.Visible = false;
            this.EdtAlbumEnd.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // EdtAlbumStart
            // 
            this.EdtAlbumStart.Location = new System.Drawing.Point(118, 81);
            this.EdtAlbumStart.Name = "EdtAlbumStart";
            this.EdtAlbumStart.Size = new System.Drawing.Size(46, 21);
            this.EdtAlbumStart.TabIndex = 4;
            this.EdtAlbumStart.Visible = false;
            this.EdtAlbumStart.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkAlbumFolder
            // 
            this.ChkAlbumFolder.AutoSize = true;
            this.ChkAlbumFolder.Location = new System.Drawing.Point(3, 55);
            this.ChkAlbumFolder.Name = "ChkAlbumFolder";
            this.ChkAlbumFolder.Size = new System.Drawing.Size(125, 19);
            this.ChkAlbumFolder.TabIndex = 2;
            this.ChkAlbumFolder.Text = "Set equal to folder";
            this.ChkAlbumFolder.UseVisualStyleBackColor = true;
            this.ChkAlbumFolder.CheckedChanged += new System.EventHandler(this.ChkAlbumFileName_CheckedChanged);
            // 
            // ChkAlbumFileName
            // 
            this.ChkAlbumFileName.AutoSize = true;
            this.ChkAlbumFileName.Location = new System.Drawing.Point(3, 30);
            this.ChkAlbumFileName.Name = "ChkAlbumFileName";
            this.ChkAlbumFileName.Size = new System.Drawing.Size(142, 19);
            this.ChkAlbumFileName.TabIndex = 1;
            this.ChkAlbumFileName.Text = "Set equal to filename";
            this.ChkAlbumFileName.UseVisualStyleBackColor = true;
            this.ChkAlbumFileName.CheckedChanged += new System.EventHandler(this.ChkAlbumFileName_CheckedChanged);
            // 
            // EdtAlbum
            // 
            this.EdtAlbum.Location = new System.Drawing.Point(3, 3);
            this.EdtAlbum.Name = "EdtAlbum";
            this.EdtAlbum.Size = new System.Drawing.Size(313, 21);
            this.EdtAlbum.TabIndex = 0;
            this.EdtAlbum.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkAlbum
            // 
            this.ChkAlbum.BackColor = System.Drawing.Color.Gold;
            this.ChkAlbum.Location = new System.Drawing.Point(12, 149);
            this.ChkAlbum.Name = "ChkAlbum";
            this.ChkAlbum.Size = new System.Drawing.Size(319, 22);
            this.ChkAlbum.TabIndex = 2;
            this.ChkAlbum.Text = "Change album";
            this.ChkAlbum.UseVisualStyleBackColor = false;
            this.ChkAlbum.CheckedChanged += new System.EventHandler(this.ChkAlbum_CheckedChanged);
            // 
            // PnlArtist
            // 
            this.PnlArtist.Controls.Add(this.ChkArtistEnd);
            this.PnlArtist.Controls.Add(this.ChkArtistStart);
            this.PnlArtist.Controls.Add(this.EdtArtistEnd);
            this.PnlArtist.Controls.Add(this.EdtArtistStart);
            this.PnlArtist.Controls.Add(this.ChkArtistFolder);
            this.PnlArtist.Controls.Add(this.ChkArtistFileName);
            this.PnlArtist.Controls.Add(this.EdtArtist);
            this.PnlArtist.Location = new System.Drawing.Point(12, 33);
            this.PnlArtist.Name = "PnlArtist";
            this.PnlArtist.Size = new System.Drawing.Size(319, 110);
            this.PnlArtist.TabIndex = 1;
            this.PnlArtist.Visible = false;
            // 
            // ChkArtistEnd
            // 
            this.ChkArtistEnd.AutoSize = true;
            this.ChkArtistEnd.Location = new System.Drawing.Point(170, 83);
            this.ChkArtistEnd.Name = "ChkArtistEnd";
            this.ChkArtistEnd.Size = new System.Drawing.Size(51, 19);
            this.ChkArtistEnd.TabIndex = 5;
            this.ChkArtistEnd.Text = "Until";
            this.ChkArtistEnd.UseVisualStyleBackColor = true;
            this.ChkArtistEnd.Visible = false;
            this.ChkArtistEnd.CheckedChanged += new System.EventHandler(this.ChkArtistEnd_CheckedChanged);
            // 
            // ChkArtistStart
            // 
            this.ChkArtistStart.AutoSize = true;
            this.ChkArtistStart.Location = new System.Drawing.Point(3, 83);
            this.ChkArtistStart.Name = "ChkArtistStart";
            this.ChkArtistStart.Size = new System.Drawing.Size(55, 19);
            this.ChkArtistStart.TabIndex = 3;
            this.ChkArtistStart.Text = "From";
            this.ChkArtistStart.UseVisualStyleBackColor = true;
            this.ChkArtistStart.Visible = false;
            this.ChkArtistStart.CheckedChanged += new System.EventHandler(this.ChkArtistStart_CheckedChanged);
            // 
            // EdtArtistEnd
            // 
            this.EdtArtistEnd.Location = new System.Drawing.Point(270, 81);
            this.EdtArtistEnd.Name = "EdtArtistEnd";
            this.EdtArtistEnd.Size = new System.Drawing.Size(46, 21);
            this.EdtArtistEnd.TabIndex = 6;
            this.EdtArtistEnd.Visible = false;
            this.EdtArtistEnd.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // EdtArtistStart
            // 
            this.EdtArtistStart.Location = new System.Drawing.Point(118, 81);
            this.EdtArtistStart.Name = "EdtArtistStart";
            this.EdtArtistStart.Size = new System.Drawing.Size(46, 21);
            this.EdtArtistStart.TabIndex = 4;
            this.EdtArtistStart.Visible = false;
            this.EdtArtistStart.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkArtistFolder
            // 
            this.ChkArtistFolder.AutoSize = true;
            this.ChkArtistFolder.Location = new System.Drawing.Point(3, 55);
            this.ChkArtistFolder.Name = "ChkArtistFolder";
            this.ChkArtistFolder.Size = new System.Drawing.Size(125, 19);
            this.ChkArtistFolder.TabIndex = 2;
            this.ChkArtistFolder.Text = "Set equal to folder";
            this.ChkArtistFolder.UseVisualStyleBackColor = true;
            this.ChkArtistFolder.CheckedChanged += new System.EventHandler(this.ChkArtistFileName_CheckedChanged);
            // 
            // ChkArtistFileName
            // 
            this.ChkArtistFileName.AutoSize = true;
            this.ChkArtistFileName.Location = new System.Drawing.Point(3, 30);
            this.ChkArtistFileName.Name = "ChkArtistFileName";
            this.ChkArtistFileName.Size = new System.Drawing.Size(142, 19);
            this.ChkArtistFileName.TabIndex = 1;
            this.ChkArtistFileName.Text = "Set equal to filename";
            this.ChkArtistFileName.UseVisualStyleBackColor = true;
            this.ChkArtistFileName.CheckedChanged += new System.EventHandler(this.ChkArtistFileName_CheckedChanged);
            // 
            // EdtArtist
            // 
            this.EdtArtist.Location = new System.Drawing.Point(3, 3);
            this.EdtArtist.Name = "EdtArtist";
            this.EdtArtist.Size = new System.Drawing.Size(313, 21);
            this.EdtArtist.TabIndex = 0;
            this.EdtArtist.TextChanged += new System.EventHandler(this.EdtArtist_TextChanged);
            // 
            // ChkConfirmChanges
            // 
            this.ChkConfirmChanges.BackColor = System.Drawing.Color.Gold;
            this.ChkConfirmChanges.Location = new System.Drawing.Point(12, 294);
            this.ChkConfirmChanges.Name = "ChkConfirmChanges";
            this.ChkConfirmChanges.Size = new System.Drawing.Size(319, 22);
            this.ChkConfirmChanges.TabIndex = 10;
            this.ChkConfirmChanges.Text = "Confirm changes";
            this.ChkConfirmChanges.UseVisualStyleBackColor = false;
            // 
            // ChkTitle
            // 
            this.ChkTitle.BackColor = System.Drawing.Color.Gold;
            this.ChkTitle.Location = new System.Drawing.Point(353, 7);
            this.ChkTitle.Name = "ChkTitle";
            this.ChkTitle.Size = new System.Drawing.Size(319, 22);
            this.ChkTitle.TabIndex = 4;
            this.ChkTitle.Text = "Change title";
            this.ChkTitle.UseVisualStyleBackColor = false;
            this.ChkTitle.CheckedChanged += new System.EventHandler(this.ChkTitle_CheckedChanged);
            // 
            // ChkArtist
            // 
            this.ChkArtist.BackColor = System.Drawing.Color.Gold;
            this.ChkArtist.Location = new System.Drawing.Point(12, 7);
            this.ChkArtist.Name = "ChkArtist";
            this.ChkArtist.Size = new System.Drawing.Size(319, 22);
            this.ChkArtist.TabIndex = 0;
            this.ChkArtist.Text = "Change artist";
            this.ChkArtist.UseVisualStyleBackColor = false;
            this.ChkArtist.CheckedChanged += new System.EventHandler(this.ChkArtist_CheckedChanged);
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.LisFiles);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 323);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(684, 66);
            this.PnlMain.TabIndex = 6;
            // 
            // LisFiles
            // 
            this.LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColTitle,
            this.ColNewTitle,
            this.ColArtist,
            this.ColNewArtist,
            this.ColAlbum,
            this.ColNewAlbum,
            this.ColYear,
            this.ColNewYear,
            this.ColTrackNo,
            this.ColNewTrackNo});
            this.LisFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisFiles.HideSelection = false;
            this.LisFiles.Location = new System.Drawing.Point(0, 0);
            this.LisFiles.Name = "LisFiles";
            this.LisFiles.Size = new System.Drawing.Size(684, 66);
            this.LisFiles.TabIndex = 0;
            this.LisFiles.UseCompatibleStateImageBehavior = false;
            this.LisFiles.View = System.Windows.Forms.View.Details;
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            // 
            // ColTitle
            // 
            this.ColTitle.Text = "Title";
            // 
            // ColNewTitle
            // 
            this.ColNewTitle.Text = "New title";
            // 
            // ColArtist
            // 
            this.ColArtist.Text = "Artist";
            // 
            // ColNewArtist
            // 
            this.ColNewArtist.Text = "New Artist";
            // 
            // ColAlbum
            // 
            this.ColAlbum.Text = "Album";
            // 
            // ColNewAlbum
            // 
            this.ColNewAlbum.Text = "New Album";
            // 
            // ColYear
            // 
            this.ColYear.Text = "Year";
            // 
            // ColNewYear
            // 
            this.ColNewYear.Text = "New year";
            // 
            // ColTrackNo
            // 
            this.ColTrackNo.Text = "Track no";
            // 
            // ColNewTrackNo
            // 
            this.ColNewTrackNo.Text = "New track no";
            // 
            // FrmTagFiles
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(684, 431);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 470);
            this.Name = "FrmTagFiles";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Edit tags";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTagFiles_FormClosing);
            this.Shown += new System.EventHandler(this.FrmTagFiles_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmTagFiles_ResizeEnd);
            this.Resize += new System.EventHandler(this.FrmTagFiles_Resize);
            this.PnlButtons.ResumeLayout(false);
            this.PnlButtons.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.PnlTrackNo.ResumeLayout(false);
            this.PnlTrackNo.PerformLayout();
            this.PnlYear.ResumeLayout(false);
            this.PnlYear.PerformLayout();
            this.PnlTitle.ResumeLayout(false);
            this.PnlTitle.PerformLayout();
            this.PnlAlbum.ResumeLayout(false);
            this.PnlAlbum.PerformLayout();
            this.PnlArtist.ResumeLayout(false);
            this.PnlArtist.PerformLayout();
            this.PnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.CheckBox ChkPreview;
        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.CheckBox ChkConfirmChanges;
        private System.Windows.Forms.CheckBox ChkTitle;
        private System.Windows.Forms.CheckBox ChkArtist;
        private System.Windows.Forms.Panel PnlMain;
        private System.Windows.Forms.Panel PnlArtist;
        private System.Windows.Forms.TextBox EdtArtist;
        private System.Windows.Forms.CheckBox ChkArtistEnd;
        private System.Windows.Forms.CheckBox ChkArtistStart;
        private System.Windows.Forms.TextBox EdtArtistEnd;
        private System.Windows.Forms.TextBox EdtArtistStart;
        private System.Windows.Forms.CheckBox ChkArtistFolder;
        private System.Windows.Forms.CheckBox ChkArtistFileName;
        private System.Windows.Forms.Panel PnlAlbum;
        private System.Windows.Forms.CheckBox ChkAlbumEnd;
        private System.Windows.Forms.CheckBox ChkAlbumStart;
        private System.Windows.Forms.TextBox EdtAlbumEnd;
        private System.Windows.Forms.TextBox EdtAlbumStart;
        private System.Windows.Forms.CheckBox ChkAlbumFolder;
        private System.Windows.Forms.CheckBox ChkAlbumFileName;
        private System.Windows.Forms.TextBox EdtAlbum;
        private System.Windows.Forms.CheckBox ChkAlbum;
        private System.Windows.Forms.ListView LisFiles;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColTitle;
        private System.Windows.Forms.ColumnHeader ColNewTitle;
        private System.Windows.Forms.ColumnHeader ColArtist;
        private System.Windows.Forms.ColumnHeader ColNewArtist;
        private System.Windows.Forms.ColumnHeader ColAlbum;
        private System.Windows.Forms.ColumnHeader ColNewAlbum;
        private System.Windows.Forms.ColumnHeader ColYear;
        private System.Windows.Forms.ColumnHeader ColNewYear;
        private System.Windows.Forms.ColumnHeader ColTrackNo;
        private System.Windows.Forms.ColumnHeader ColNewTrackNo;
        private System.Windows.Forms.Panel PnlTitle;
        private System.Windows.Forms.CheckBox ChkTitleEnd;
        private System.Windows.Forms.CheckBox ChkTitleStart;
        private System.Windows.Forms.TextBox EdtTitleEnd;
        private System.Windows.Forms.TextBox EdtTitleStart;
        private System.Windows.Forms.CheckBox ChkTitleFileName;
        private System.Windows.Forms.TextBox EdtTitle;
        private System.Windows.Forms.Panel PnlYear;
        private System.Windows.Forms.CheckBox ChkYearFileDate;
        private System.Windows.Forms.TextBox EdtYear;
        private System.Windows.Forms.CheckBox ChkYear;
        private System.Windows.Forms.CheckBox ChkTrackNo;
        private System.Windows.Forms.Panel PnlTrackNo;
        private System.Windows.Forms.Label LblTrackNoStep;
        private System.Windows.Forms.TextBox EdtTrackNoStep;
        private System.Windows.Forms.Label LblTrackNoStart;
        private System.Windows.Forms.TextBox EdtTrackNoStart;
        private System.Windows.Forms.CheckBox ChkTrackNoNumbering;
        private System.Windows.Forms.TextBox EdtTrackNo;
    }
}
