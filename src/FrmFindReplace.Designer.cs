namespace Archiver
{
    partial class FrmFindReplace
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
            this.CbbFind = new System.Windows.Forms.ComboBox();
            this.LblFind = new System.Windows.Forms.Label();
            this.LblReplace = new System.Windows.Forms.Label();
            this.CbbReplace = new System.Windows.Forms.ComboBox();
            this.ChkFindCaseSensitive = new System.Windows.Forms.CheckBox();
            this.BtnFind = new System.Windows.Forms.Button();
            this.BtnFindNext = new System.Windows.Forms.Button();
            this.BtnReplace = new System.Windows.Forms.Button();
            this.BtnReplaceAll = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.ChkRegex = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // CbbFind
            // 
            this.CbbFind.FormattingEnabled = true;
            this.CbbFind.Location = new System.Drawing.Point(136, 13);
            this.CbbFind.Name = "CbbFind";
            this.CbbFind.Size = new System.Drawing.Size(215, 23);
            this.CbbFind.TabIndex = 1;
            this.CbbFind.TextChanged += new System.EventHandler(this.CbbFind_TextChanged);
            this.CbbFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbbFind_KeyDown);
            // 
            // LblFind
            // 
            this.LblFind.AutoSize = true;
            this.LblFind.Location = new System.Drawing.Point(12, 16);
            this.LblFind.Name = "LblFind";
            this.LblFind.Size = new System.Drawing.Size(63, 15);
            this.LblFind.TabIndex = 0;
            this.LblFind.Text = "Search for";
            // 
            // LblReplace
            // 
            this.LblReplace.AutoSize = true;
            this.LblReplace.Location = new System.Drawing.Point(12, 102);
            this.LblReplace.Name = "LblReplace";
            this.LblReplace.Size = new System.Drawing.Size(78, 15);
            this.LblReplace.TabIndex = 4;
            this.LblReplace.Text = "Replace with";
            // 
            // CbbReplace
            // 
            this.CbbReplace.FormattingEnabled = true;
            this.CbbReplace.Location = new System.Drawing.Point(136, 99);
            this.CbbReplace.Name = "CbbReplace";
            this.CbbReplace.Size = new System.Drawing.Size(215, 23);
            this.CbbReplace.TabIndex = 5;
            // 
            // ChkFindCaseSensitive
            // 
            this.ChkFindCaseSensitive.AutoSize = true;
            this.ChkFindCaseSensitive.Location = new System.Drawing.Point(15, 42);
            this.ChkFindCaseSensitive.Name = "ChkFindCaseSensitive";
            this.ChkFindCaseSensitive.Size = new System.Drawing.Size(104, 19);
            this.ChkFindCaseSensitive.TabIndex = 2;
            this.ChkFindCaseSensitive.Text = "Case sensitive";
            this.ChkFindCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // BtnFind
            // 
            this.BtnFind.Location = new System.Drawing.Point(368, 12);
            this.BtnFind.Name = "BtnFind";
            this.BtnFind.Size = new System.Drawing.Size(134, 26);
            this.BtnFind.TabIndex = 6;
            this.BtnFind.Text = "Find";
            this.BtnFind.UseVisualStyleBackColor = true;
            this.BtnFind.Click += new System.EventHandler(this.BtnFind_Click);
            // 
            // BtnFindNext
            // 
            this.BtnFindNext.Location = new System.Drawing.Point(368, 42);
            this.BtnFindNext.Name = "BtnFindNext";
            this.BtnFindNext.Size = new System.Drawing.Size(134, 26);
            this.BtnFindNext.TabIndex = 7;
            this.BtnFindNext.Text = "Find next";
            this.BtnFindNext.UseVisualStyleBackColor = true;
            this.BtnFindNext.Click += new System.EventHandler(this.BtnFindNext_Click);
            // 
            // BtnReplace
            // 
            this.BtnReplace.Location = new System.Drawing.Point(368, 97);
            this.BtnReplace.Name = "BtnReplace";
            this.BtnReplace.Size = new System.Drawing.Size(134, 26);
            this.BtnReplace.TabIndex = 8;
            this.BtnReplace.Text = "Replace";
            this.BtnReplace.UseVisualStyleBackColor = true;
            this.BtnReplace.Click += new System.EventHandler(this.BtnReplace_Click);
            // 
            // BtnReplaceAll
            // 
            this.BtnReplaceAll.Location = new System.Drawing.Point(368, 127);
            this.BtnReplaceAll.Name = "BtnReplaceAll";
            this.BtnReplaceAll.Size = new System.Drawing.Size(134, 25);
            this.BtnReplaceAll.TabIndex = 9;
            this.BtnReplaceAll.Text = "Replace all";
            this.BtnReplaceAll.UseVisualStyleBackColor = true;
            this.BtnReplaceAll.Click += new System.EventHandler(this.BtnReplaceAll_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(202, 155);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // ChkRegex
            // 
            this.ChkRegex.AutoSize = true;
            this.ChkRegex.Location = new System.Drawing.Point(15, 72);
            this.ChkRegex.Name = "ChkRegex";
            this.ChkRegex.Size = new System.Drawing.Size(63, 19);
            this.ChkRegex.TabIndex = 3;
            this.ChkRegex.Text = "RegEx";
            this.ChkRegex.UseVisualStyleBackColor = true;
            // 
            // FrmFindReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(514, 188);
            this.Controls.Add(this.ChkRegex);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnReplaceAll);
            this.Controls.Add(this.BtnReplace);
            this.Controls.Add(this.BtnFindNext);
            this.Controls.Add(this.BtnFind);
            this.Controls.Add(this.ChkFindCaseSensitive);
            this.Controls.Add(this.CbbReplace);
            this.Controls.Add(this.LblReplace);
            this.Controls.Add(this.LblFind);
            this.Controls.Add(this.CbbFind);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindReplace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find replace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFindReplace_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox CbbFind;
        private System.Windows.Forms.Label LblFind;
        private System.Windows.Forms.Label LblReplace;
        private System.Windows.Forms.ComboBox CbbReplace;
        private System.Windows.Forms.CheckBox ChkFindCaseSensitive;
        private System.Windows.Forms.Button BtnFind;
        private System.Windows.Forms.Button BtnFindNext;
        private System.Windows.Forms.Button BtnReplace;
        private System.Windows.Forms.Button BtnReplaceAll;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.CheckBox ChkRegex;
    }
}
