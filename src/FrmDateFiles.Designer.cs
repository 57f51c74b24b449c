namespace Archiver {
	partial class FrmDateFiles {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.PnlButtons = new System.Windows.Forms.Panel();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.ChkPreview = new System.Windows.Forms.CheckBox();
			this.PnlTop = new System.Windows.Forms.Panel();
			this.CbbDateNumberingStep = new System.Windows.Forms.ComboBox();
			this.LblDateNumberingSeconds = new System.Windows.Forms.Label();
			this.ChkDateNumbering = new System.Windows.Forms.CheckBox();
			this.ChkLastAccess = new System.Windows.Forms.CheckBox();
			this.ChkLastWrite = new System.Windows.Forms.CheckBox();
			this.ChkCreation = new System.Windows.Forms.CheckBox();
			this.CbbSourceDate = new System.Windows.Forms.ComboBox();
			this.LblSourceDate = new System.Windows.Forms.Label();
			this.ChkConfirmChanges = new System.Windows.Forms.CheckBox();
			this.EdtSecond = new System.Windows.Forms.TextBox();
			this.ChkSecond = new System.Windows.Forms.CheckBox();
			this.EdtMinute = new System.Windows.Forms.TextBox();
			this.ChkMinute = new System.Windows.Forms.CheckBox();
			this.EdtHour = new System.Windows.Forms.TextBox();
			this.ChkHour = new System.Windows.Forms.CheckBox();
			this.EdtDay = new System.Windows.Forms.TextBox();
			this.ChkDay = new System.Windows.Forms.CheckBox();
			this.EdtMonth = new System.Windows.Forms.TextBox();
			this.ChkMonth = new System.Windows.Forms.CheckBox();
			this.EdtYear = new System.Windows.Forms.TextBox();
			this.ChkYear = new System.Windows.Forms.CheckBox();
			this.PnlMain = new System.Windows.Forms.Panel();
			this.LisFiles = new System.Windows.Forms.ListView();
			this.ColFileName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.ColOldDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.ColNewDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			PnlButtons.SuspendLayout();
			PnlTop.SuspendLayout();
			PnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlButtons
			// 
			PnlButtons.Controls.Add(BtnCancel);
			PnlButtons.Controls.Add(BtnOK);
			PnlButtons.Controls.Add(ChkPreview);
			PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			PnlButtons.Location = new System.Drawing.Point(0, 409);
			PnlButtons.Name = "PnlButtons";
			PnlButtons.Size = new System.Drawing.Size(735, 42);
			PnlButtons.TabIndex = 1;
			// 
			// BtnCancel
			// 
			BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			BtnCancel.Location = new System.Drawing.Point(370, 8);
			BtnCancel.Name = "BtnCancel";
			BtnCancel.Size = new System.Drawing.Size(120, 26);
			BtnCancel.TabIndex = 2;
			BtnCancel.Text = "Cancel";
			BtnCancel.UseVisualStyleBackColor = true;
			// 
			// BtnOK
			// 
			BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
			BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			BtnOK.Location = new System.Drawing.Point(244, 8);
			BtnOK.Name = "BtnOK";
			BtnOK.Size = new System.Drawing.Size(120, 26);
			BtnOK.TabIndex = 1;
			BtnOK.Text = "OK";
			BtnOK.UseVisualStyleBackColor = true;
			// 
			// ChkPreview
			// 
			ChkPreview.AutoSize = true;
			ChkPreview.Location = new System.Drawing.Point(12, 12);
			ChkPreview.Name = "ChkPreview";
			ChkPreview.Size = new System.Drawing.Size(69, 19);
			ChkPreview.TabIndex = 0;
			ChkPreview.Text = "Preview";
			ChkPreview.UseVisualStyleBackColor = true;
			ChkPreview.CheckedChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// PnlTop
			// 
			PnlTop.BackColor = System.Drawing.Color.White;
			PnlTop.Controls.Add(CbbDateNumberingStep);
			PnlTop.Controls.Add(LblDateNumberingSeconds);
			PnlTop.Controls.Add(ChkDateNumbering);
			PnlTop.Controls.Add(ChkLastAccess);
			PnlTop.Controls.Add(ChkLastWrite);
			PnlTop.Controls.Add(ChkCreation);
			PnlTop.Controls.Add(CbbSourceDate);
			PnlTop.Controls.Add(LblSourceDate);
			PnlTop.Controls.Add(ChkConfirmChanges);
			PnlTop.Controls.Add(EdtSecond);
			PnlTop.Controls.Add(ChkSecond);
			PnlTop.Controls.Add(EdtMinute);
			PnlTop.Controls.Add(ChkMinute);
			PnlTop.Controls.Add(EdtHour);
			PnlTop.Controls.Add(ChkHour);
			PnlTop.Controls.Add(EdtDay);
			PnlTop.Controls.Add(ChkDay);
			PnlTop.Controls.Add(EdtMonth);
			PnlTop.Controls.Add(ChkMonth);
			PnlTop.Controls.Add(EdtYear);
			PnlTop.Controls.Add(ChkYear);
			PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			PnlTop.Location = new System.Drawing.Point(0, 0);
			PnlTop.Name = "PnlTop";
			PnlTop.Size = new System.Drawing.Size(735, 341);
			PnlTop.TabIndex = 0;
			// 
			// CbbDateNumberingStep
			// 
			CbbDateNumberingStep.FormattingEnabled = true;
			CbbDateNumberingStep.Items.AddRange(new object[] {
            "1",
            "10",
            "30",
            "60",
            "120",
            "300",
            "600",
            "1800",
            "3600",
            "7200",
            "18000",
            "36000",
            "86400",
            "-1",
            "-10",
            "-30",
            "-60",
            "-120",
            "-300",
            "-600",
            "-1800",
            "-3600",
            "-7200",
            "-18000",
            "-36000",
            "-86400"});
			CbbDateNumberingStep.Location = new System.Drawing.Point(353, 263);
			CbbDateNumberingStep.Name = "CbbDateNumberingStep";
			CbbDateNumberingStep.Size = new System.Drawing.Size(186, 23);
			CbbDateNumberingStep.TabIndex = 18;
			CbbDateNumberingStep.Visible = false;
			CbbDateNumberingStep.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// LblDateNumberingSeconds
			// 
			LblDateNumberingSeconds.AutoSize = true;
			LblDateNumberingSeconds.Location = new System.Drawing.Point(545, 266);
			LblDateNumberingSeconds.Name = "LblDateNumberingSeconds";
			LblDateNumberingSeconds.Size = new System.Drawing.Size(53, 15);
			LblDateNumberingSeconds.TabIndex = 19;
			LblDateNumberingSeconds.Text = "seconds";
			LblDateNumberingSeconds.Visible = false;
			// 
			// ChkDateNumbering
			// 
			ChkDateNumbering.AutoSize = true;
			ChkDateNumbering.Location = new System.Drawing.Point(12, 265);
			ChkDateNumbering.Name = "ChkDateNumbering";
			ChkDateNumbering.Size = new System.Drawing.Size(88, 19);
			ChkDateNumbering.TabIndex = 17;
			ChkDateNumbering.Text = "Numbering";
			ChkDateNumbering.UseVisualStyleBackColor = false;
			ChkDateNumbering.CheckedChanged += new System.EventHandler(this.ChkDateNumbering_CheckedChanged);
			// 
			// ChkLastAccess
			// 
			ChkLastAccess.AutoSize = true;
			ChkLastAccess.Location = new System.Drawing.Point(353, 236);
			ChkLastAccess.Name = "ChkLastAccess";
			ChkLastAccess.Size = new System.Drawing.Size(159, 19);
			ChkLastAccess.TabIndex = 16;
			ChkLastAccess.Text = "Change last access time";
			ChkLastAccess.UseVisualStyleBackColor = true;
			ChkLastAccess.CheckedChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkLastWrite
			// 
			ChkLastWrite.AutoSize = true;
			ChkLastWrite.Location = new System.Drawing.Point(12, 236);
			ChkLastWrite.Name = "ChkLastWrite";
			ChkLastWrite.Size = new System.Drawing.Size(147, 19);
			ChkLastWrite.TabIndex = 15;
			ChkLastWrite.Text = "Change last write time";
			ChkLastWrite.UseVisualStyleBackColor = true;
			ChkLastWrite.CheckedChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkCreation
			// 
			ChkCreation.AutoSize = true;
			ChkCreation.Location = new System.Drawing.Point(353, 202);
			ChkCreation.Name = "ChkCreation";
			ChkCreation.Size = new System.Drawing.Size(143, 19);
			ChkCreation.TabIndex = 14;
			ChkCreation.Text = "Change creation time";
			ChkCreation.UseVisualStyleBackColor = true;
			ChkCreation.CheckedChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// CbbSourceDate
			// 
			CbbSourceDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			CbbSourceDate.FormattingEnabled = true;
			CbbSourceDate.ItemHeight = 15;
			CbbSourceDate.Items.AddRange(new object[] {
            "Creation",
            "Last write",
            "Last access"});
			CbbSourceDate.Location = new System.Drawing.Point(187, 200);
			CbbSourceDate.Name = "CbbSourceDate";
			CbbSourceDate.Size = new System.Drawing.Size(144, 23);
			CbbSourceDate.TabIndex = 13;
			CbbSourceDate.SelectedIndexChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// LblSourceDate
			// 
			LblSourceDate.AutoSize = true;
			LblSourceDate.Location = new System.Drawing.Point(12, 208);
			LblSourceDate.Name = "LblSourceDate";
			LblSourceDate.Size = new System.Drawing.Size(73, 15);
			LblSourceDate.TabIndex = 12;
			LblSourceDate.Text = "Source date";
			// 
			// ChkConfirmChanges
			// 
			ChkConfirmChanges.BackColor = System.Drawing.Color.Gold;
			ChkConfirmChanges.Location = new System.Drawing.Point(12, 298);
			ChkConfirmChanges.Name = "ChkConfirmChanges";
			ChkConfirmChanges.Size = new System.Drawing.Size(319, 22);
			ChkConfirmChanges.TabIndex = 20;
			ChkConfirmChanges.Text = "Confirm changes";
			ChkConfirmChanges.UseVisualStyleBackColor = false;
			// 
			// EdtSecond
			// 
			EdtSecond.Location = new System.Drawing.Point(370, 171);
			EdtSecond.MaxLength = 2;
			EdtSecond.Name = "EdtSecond";
			EdtSecond.Size = new System.Drawing.Size(64, 21);
			EdtSecond.TabIndex = 11;
			EdtSecond.Visible = false;
			EdtSecond.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkSecond
			// 
			ChkSecond.BackColor = System.Drawing.Color.Gold;
			ChkSecond.Location = new System.Drawing.Point(353, 143);
			ChkSecond.Name = "ChkSecond";
			ChkSecond.Size = new System.Drawing.Size(319, 22);
			ChkSecond.TabIndex = 10;
			ChkSecond.Text = "Change second";
			ChkSecond.UseVisualStyleBackColor = false;
			ChkSecond.CheckedChanged += new System.EventHandler(this.ChkSecond_CheckedChanged);
			// 
			// EdtMinute
			// 
			EdtMinute.Location = new System.Drawing.Point(370, 104);
			EdtMinute.MaxLength = 2;
			EdtMinute.Name = "EdtMinute";
			EdtMinute.Size = new System.Drawing.Size(64, 21);
			EdtMinute.TabIndex = 9;
			EdtMinute.Visible = false;
			EdtMinute.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkMinute
			// 
			ChkMinute.BackColor = System.Drawing.Color.Gold;
			ChkMinute.Location = new System.Drawing.Point(353, 76);
			ChkMinute.Name = "ChkMinute";
			ChkMinute.Size = new System.Drawing.Size(319, 22);
			ChkMinute.TabIndex = 8;
			ChkMinute.Text = "Change minute";
			ChkMinute.UseVisualStyleBackColor = false;
			ChkMinute.CheckedChanged += new System.EventHandler(this.ChkMinute_CheckedChanged);
			// 
			// EdtHour
			// 
			EdtHour.Location = new System.Drawing.Point(370, 40);
			EdtHour.MaxLength = 2;
			EdtHour.Name = "EdtHour";
			EdtHour.Size = new System.Drawing.Size(64, 21);
			EdtHour.TabIndex = 7;
			EdtHour.Visible = false;
			EdtHour.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkHour
			// 
			ChkHour.BackColor = System.Drawing.Color.Gold;
			ChkHour.Location = new System.Drawing.Point(353, 12);
			ChkHour.Name = "ChkHour";
			ChkHour.Size = new System.Drawing.Size(319, 22);
			ChkHour.TabIndex = 6;
			ChkHour.Text = "Change hour";
			ChkHour.UseVisualStyleBackColor = false;
			ChkHour.CheckedChanged += new System.EventHandler(this.ChkHour_CheckedChanged);
			// 
			// EdtDay
			// 
			EdtDay.Location = new System.Drawing.Point(29, 171);
			EdtDay.MaxLength = 2;
			EdtDay.Name = "EdtDay";
			EdtDay.Size = new System.Drawing.Size(66, 21);
			EdtDay.TabIndex = 5;
			EdtDay.Visible = false;
			EdtDay.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkDay
			// 
			ChkDay.BackColor = System.Drawing.Color.Gold;
			ChkDay.Location = new System.Drawing.Point(12, 143);
			ChkDay.Name = "ChkDay";
			ChkDay.Size = new System.Drawing.Size(319, 22);
			ChkDay.TabIndex = 4;
			ChkDay.Text = "Change month";
			ChkDay.UseVisualStyleBackColor = false;
			ChkDay.CheckedChanged += new System.EventHandler(this.ChkDay_CheckedChanged);
			// 
			// EdtMonth
			// 
			EdtMonth.Location = new System.Drawing.Point(29, 104);
			EdtMonth.MaxLength = 2;
			EdtMonth.Name = "EdtMonth";
			EdtMonth.Size = new System.Drawing.Size(66, 21);
			EdtMonth.TabIndex = 3;
			EdtMonth.Visible = false;
			EdtMonth.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkMonth
			// 
			ChkMonth.BackColor = System.Drawing.Color.Gold;
			ChkMonth.Location = new System.Drawing.Point(12, 76);
			ChkMonth.Name = "ChkMonth";
			ChkMonth.Size = new System.Drawing.Size(319, 22);
			ChkMonth.TabIndex = 2;
			ChkMonth.Text = "Change month";
			ChkMonth.UseVisualStyleBackColor = false;
			ChkMonth.CheckStateChanged += new System.EventHandler(this.ChkMonth_CheckStateChanged);
			// 
			// EdtYear
			// 
			EdtYear.Location = new System.Drawing.Point(29, 40);
			EdtYear.MaxLength = 6;
			EdtYear.Name = "EdtYear";
			EdtYear.Size = new System.Drawing.Size(100, 21);
			EdtYear.TabIndex = 1;
			EdtYear.Visible = false;
			EdtYear.TextChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
			// 
			// ChkYear
			// 
			ChkYear.BackColor = System.Drawing.Color.Gold;
			ChkYear.Location = new System.Drawing.Point(12, 12);
			ChkYear.Name = "ChkYear";
			ChkYear.Size = new System.Drawing.Size(319, 22);
			ChkYear.TabIndex = 0;
			ChkYear.Text = "Change year";
			ChkYear.UseVisualStyleBackColor = false;
			ChkYear.CheckedChanged += new System.EventHandler(this.ChkYear_CheckedChanged);
			// 
			// PnlMain
			// 
			PnlMain.BackColor = System.Drawing.Color.White;
			PnlMain.Controls.Add(LisFiles);
			PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			PnlMain.Location = new System.Drawing.Point(0, 341);
			PnlMain.Name = "PnlMain";
			PnlMain.Size = new System.Drawing.Size(735, 68);
			PnlMain.TabIndex = 5;
			// 
			// LisFiles
			// 
			LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColFileName,
            this.ColOldDate,
            this.ColNewDate});
			LisFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			LisFiles.HideSelection = false;
			LisFiles.Location = new System.Drawing.Point(0, 0);
			LisFiles.Name = "LisFiles";
			LisFiles.Size = new System.Drawing.Size(735, 68);
			LisFiles.TabIndex = 0;
			LisFiles.UseCompatibleStateImageBehavior = false;
			LisFiles.View = System.Windows.Forms.View.Details;
			// 
			// ColFileName
			// 
			this.ColFileName.Text = "File name";
			this.ColFileName.Width = 160;
			// 
			// ColOldDate
			// 
			this.ColOldDate.Text = "Old date";
			this.ColOldDate.Width = 160;
			// 
			// ColNewDate
			// 
			this.ColNewDate.Text = "New date";
			this.ColNewDate.Width = 160;
			// 
			// FrmDateFiles
			// 
			this.AcceptButton = BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = BtnCancel;
			this.ClientSize = new System.Drawing.Size(735, 451);
			this.Controls.Add(PnlMain);
			this.Controls.Add(PnlTop);
			this.Controls.Add(PnlButtons);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 420);
			this.Name = "FrmDateFiles";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Change file date";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmDate_FormClosing);
			this.Shown += new System.EventHandler(this.FrmDateFiles_Shown);
			this.ResizeEnd += new System.EventHandler(this.FrmDate_ResizeEnd);
			this.Resize += new System.EventHandler(this.FrmDate_Resize);
			PnlButtons.ResumeLayout(false);
			PnlButtons.PerformLayout();
			PnlTop.ResumeLayout(false);
			PnlTop.PerformLayout();
			PnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel PnlButtons;
		private System.Windows.Forms.Panel PnlTop;
		private System.Windows.Forms.CheckBox ChkPreview;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Panel PnlMain;
		private System.Windows.Forms.ListView LisFiles;
		private System.Windows.Forms.ColumnHeader ColFileName;
		private System.Windows.Forms.ColumnHeader ColOldDate;
		private System.Windows.Forms.ColumnHeader ColNewDate;
		private System.Windows.Forms.CheckBox ChkYear;
		private System.Windows.Forms.TextBox EdtYear;
		private System.Windows.Forms.TextBox EdtHour;
		private System.Windows.Forms.CheckBox ChkHour;
		private System.Windows.Forms.TextBox EdtDay;
		private System.Windows.Forms.CheckBox ChkDay;
		private System.Windows.Forms.TextBox EdtMonth;
		private System.Windows.Forms.CheckBox ChkMonth;
		private System.Windows.Forms.TextBox EdtSecond;
		private System.Windows.Forms.CheckBox ChkSecond;
		private System.Windows.Forms.TextBox EdtMinute;
		private System.Windows.Forms.CheckBox ChkMinute;
		private System.Windows.Forms.CheckBox ChkConfirmChanges;
		private System.Windows.Forms.ComboBox CbbSourceDate;
		private System.Windows.Forms.Label LblSourceDate;
		private System.Windows.Forms.CheckBox ChkLastAccess;
		private System.Windows.Forms.CheckBox ChkLastWrite;
		private System.Windows.Forms.CheckBox ChkCreation;
		private System.Windows.Forms.CheckBox ChkDateNumbering;
		private System.Windows.Forms.Label LblDateNumberingSeconds;
		private System.Windows.Forms.ComboBox CbbDateNumberingStep;
	}
}
