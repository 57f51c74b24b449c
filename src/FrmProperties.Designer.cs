namespace Archiver
{
    partial class FrmProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.EdtDateLastAccess = new System.Windows.Forms.TextBox();
            this.LblDateLastAccess = new System.Windows.Forms.Label();
            this.EdtDateCreation = new System.Windows.Forms.TextBox();
            this.LblDateCreation = new System.Windows.Forms.Label();
            this.BtnPathOpen = new System.Windows.Forms.Button();
            this.EdtHash = new System.Windows.Forms.TextBox();
            this.CbbHash = new System.Windows.Forms.ComboBox();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.EdtDate = new System.Windows.Forms.TextBox();
            this.LblDate = new System.Windows.Forms.Label();
            this.EdtSize = new System.Windows.Forms.TextBox();
            this.LblSize = new System.Windows.Forms.Label();
            this.EdtType = new System.Windows.Forms.TextBox();
            this.LblType = new System.Windows.Forms.Label();
            this.EdtPath = new System.Windows.Forms.TextBox();
            this.LblPath = new System.Windows.Forms.Label();
            this.EdtFileName = new System.Windows.Forms.TextBox();
            this.LblFileName = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnPrevious = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.EdtDateLastAccess);
            this.PnlBackground.Controls.Add(this.LblDateLastAccess);
            this.PnlBackground.Controls.Add(this.EdtDateCreation);
            this.PnlBackground.Controls.Add(this.LblDateCreation);
            this.PnlBackground.Controls.Add(this.BtnPathOpen);
            this.PnlBackground.Controls.Add(this.EdtHash);
            this.PnlBackground.Controls.Add(this.CbbHash);
            this.PnlBackground.Controls.Add(this.BtnCopy);
            this.PnlBackground.Controls.Add(this.EdtDate);
            this.PnlBackground.Controls.Add(this.LblDate);
            this.PnlBackground.Controls.Add(this.EdtSize);
            this.PnlBackground.Controls.Add(this.LblSize);
            this.PnlBackground.Controls.Add(this.EdtType);
            this.PnlBackground.Controls.Add(this.LblType);
            this.PnlBackground.Controls.Add(this.EdtPath);
            this.PnlBackground.Controls.Add(this.LblPath);
            this.PnlBackground.Controls.Add(this.EdtFileName);
            this.PnlBackground.Controls.Add(this.LblFileName);
            this.PnlBackground.Location = new System.Drawing.Point(1, 1);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(702, 297);
            this.PnlBackground.TabIndex = 0;
            // 
            // EdtDateLastAccess
            // 
            this.EdtDateLastAccess.Location = new System.Drawing.Point(239, 223);
            this.EdtDateLastAccess.Name = "EdtDateLastAccess";
            this.EdtDateLastAccess.Size = new System.Drawing.Size(212, 21);
            this.EdtDateLastAccess.TabIndex = 17;
            // 
            // LblDateLastAccess
            // 
            this.LblDateLastAccess.AutoSize = true;
            this.LblDateLastAccess.Location = new System.Drawing.Point(14, 226);
            this.LblDateLastAccess.Name = "LblDateLastAccess";
            this.LblDateLastAccess.Size = new System.Drawing.Size(108, 15);
            this.LblDateLastAccess.TabIndex = 16;
            this.LblDateLastAccess.Text = "Date (Last access)";
            // 
            // EdtDateCreation
            // 
            this.EdtDateCreation.Location = new System.Drawing.Point(239, 187);
            this.EdtDateCreation.Name = "EdtDateCreation";
            this.EdtDateCreation.Size = new System.Drawing.Size(212, 21);
            this.EdtDateCreation.TabIndex = 15;
            // 
            // LblDateCreation
            // 
            this.LblDateCreation.AutoSize = true;
            this.LblDateCreation.Location = new System.Drawing.Point(14, 190);
            this.LblDateCreation.Name = "LblDateCreation";
            this.LblDateCreation.Size = new System.Drawing.Size(90, 15);
            this.LblDateCreation.TabIndex = 14;
            this.LblDateCreation.Text = "Date (Creation)";
            // 
            // BtnPathOpen
            // 
            this.BtnPathOpen.Location = new System.Drawing.Point(656, 47);
            this.BtnPathOpen.Name = "BtnPathOpen";
            this.BtnPathOpen.Size = new System.Drawing.Size(32, 26);
            this.BtnPathOpen.TabIndex = 4;
            this.BtnPathOpen.Text = "...";
            this.BtnPathOpen.UseVisualStyleBackColor = true;
            this.BtnPathOpen.Click += new System.EventHandler(this.BtnPathOpen_Click);
            // 
            // EdtHash
            // 
            this.EdtHash.Location = new System.Drawing.Point(239, 259);
            this.EdtHash.Name = "EdtHash";
            this.EdtHash.Size = new System.Drawing.Size(448, 21);
            this.EdtHash.TabIndex = 13;
            // 
            // CbbHash
            // 
            this.CbbHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbHash.FormattingEnabled = true;
            this.CbbHash.Items.AddRange(new object[] {
            "-",
            "MD5",
            "SHA-1",
            "SHA-2 (256)",
            "SHA-2 (384)",
            "SHA-2 (512)"});
            this.CbbHash.Location = new System.Drawing.Point(17, 259);
            this.CbbHash.Name = "CbbHash";
            this.CbbHash.Size = new System.Drawing.Size(121, 23);
            this.CbbHash.TabIndex = 12;
            this.CbbHash.SelectedIndexChanged += new System.EventHandler(this.CbbHash_SelectedIndexChanged);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Location = new System.Drawing.Point(577, 223);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(110, 26);
            this.BtnCopy.TabIndex = 11;
            this.BtnCopy.Text = "Copy";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // EdtDate
            // 
            this.EdtDate.Location = new System.Drawing.Point(239, 152);
            this.EdtDate.Name = "EdtDate";
            this.EdtDate.Size = new System.Drawing.Size(212, 21);
            this.EdtDate.TabIndex = 10;
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(14, 155);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(33, 15);
            this.LblDate.TabIndex = 9;
            this.LblDate.Text = "Date";
            // 
            // EdtSize
            // 
            this.EdtSize.Location = new System.Drawing.Point(239, 116);
            this.EdtSize.Name = "EdtSize";
            this.EdtSize.Size = new System.Drawing.Size(212, 21);
            this.EdtSize.TabIndex = 8;
            // 
            // LblSize
            // 
            this.LblSize.AutoSize = true;
            this.LblSize.Location = new System.Drawing.Point(14, 119);
            this.LblSize.Name = "LblSize";
            this.LblSize.Size = new System.Drawing.Size(31, 15);
            this.LblSize.TabIndex = 7;
            this.LblSize.Text = "Size";
            // 
            // EdtType
            // 
            this.EdtType.Location = new System.Drawing.Point(239, 81);
            this.EdtType.Name = "EdtType";
            this.EdtType.Size = new System.Drawing.Size(111, 21);
            this.EdtType.TabIndex = 6;
            // 
            // LblType
            // 
            this.LblType.AutoSize = true;
            this.LblType.Location = new System.Drawing.Point(14, 84);
            this.LblType.Name = "LblType";
            this.LblType.Size = new System.Drawing.Size(33, 15);
            this.LblType.TabIndex = 5;
            this.LblType.Text = "Type";
            // 
            // EdtPath
            // 
            this.EdtPath.Location = new System.Drawing.Point(239, 47);
            this.EdtPath.Name = "EdtPath";
            this.EdtPath.Size = new System.Drawing.Size(411, 21);
            this.EdtPath.TabIndex = 3;
            // 
            // LblPath
            // 
            this.LblPath.AutoSize = true;
            this.LblPath.Location = new System.Drawing.Point(14, 50);
            this.LblPath.Name = "LblPath";
            this.LblPath.Size = new System.Drawing.Size(32, 15);
            this.LblPath.TabIndex = 2;
            this.LblPath.Text = "Path";
            // 
            // EdtFileName
            // 
            this.EdtFileName.Location = new System.Drawing.Point(239, 14);
            this.EdtFileName.Name = "EdtFileName";
            this.EdtFileName.Size = new System.Drawing.Size(315, 21);
            this.EdtFileName.TabIndex = 1;
            // 
            // LblFileName
            // 
            this.LblFileName.AutoSize = true;
            this.LblFileName.Location = new System.Drawing.Point(14, 17);
            this.LblFileName.Name = "LblFileName";
            this.LblFileName.Size = new System.Drawing.Size(59, 15);
            this.LblFileName.TabIndex = 0;
            this.LblFileName.Text = "Filename";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(296, 303);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrevious.Location = new System.Drawing.Point(540, 303);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new System.Drawing.Size(71, 26);
            this.BtnPrevious.TabIndex = 2;
            this.BtnPrevious.Text = "<";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNext.Location = new System.Drawing.Point(617, 303);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(71, 26);
            this.BtnNext.TabIndex = 3;
            this.BtnNext.Text = ">";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // FrmProperties
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(702, 335);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.BtnPrevious);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblFileName;
        private System.Windows.Forms.TextBox EdtFileName;
        private System.Windows.Forms.TextBox EdtSize;
        private System.Windows.Forms.Label LblSize;
        private System.Windows.Forms.TextBox EdtType;
        private System.Windows.Forms.Label LblType;
        private System.Windows.Forms.TextBox EdtPath;
        private System.Windows.Forms.Label LblPath;
        private System.Windows.Forms.TextBox EdtDate;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.Button BtnCopy;
        private System.Windows.Forms.TextBox EdtHash;
        private System.Windows.Forms.ComboBox CbbHash;
        private System.Windows.Forms.Button BtnPrevious;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnPathOpen;
        private System.Windows.Forms.TextBox EdtDateCreation;
        private System.Windows.Forms.Label LblDateCreation;
        private System.Windows.Forms.TextBox EdtDateLastAccess;
        private System.Windows.Forms.Label LblDateLastAccess;
    }
}
