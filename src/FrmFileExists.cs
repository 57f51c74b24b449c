/*
 * Asks how to handle a target file that already exists. The caller builds the form, calls
 * SetFileNames to fill the message, the suggested name and the apply-to-all box, then shows it.
 * Afterwards it reads the edited name and the checkbox back with GetFileName. The choice comes
 * back as the DialogResult: Yes to overwrite, OK for the new name, Ignore to skip and Cancel to
 * cancel. Enter picks the new name and Escape cancels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Archiver {
  public class FrmFileExists : Form {
    private System.ComponentModel.IContainer components = null;
    private Panel PnlTop;
    private Button BtnOverwrite;
    private Button BtnNewFileName;
    private Button BtnSkip;
    private Button BtnCancel;
    private CheckBox ChkForAll;
    private PictureBox ImgIcon;
    private Label LblMessage;
    private TextBox EdtNewFileName;
    private Label LblNewName;
    private Label LblAction;

    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;
    private string m_sMQuest;

    public FrmFileExists(Font tFont, ClassInit tLanguage, ClassOptions tOptions) {
      // This call is required by the designer.
      InitializeComponent();
      // Add any initialization after the InitializeComponent() call.
      Font = tFont;
      m_tLanguage = tLanguage;
      m_tOptions = tOptions;
      m_tOptions.m_tFormColors.AssignColorsToForm(this);
      SetLanguage();
    }

    /// <summary>
    /// Needs m_sMQuest, which SetLanguage fills in the constructor. Only the name part of
    /// sNewFileName is shown, so "C:\a\b (1).txt" appears as "b (1).txt".
    /// </summary>
    public void SetFileNames(string sFileName, string sNewFileName, bool bApplyForAll) {
      EdtNewFileName.Text = Path.GetFileName(sNewFileName);
      ChkForAll.Checked = bApplyForAll;
      LblMessage.Text = String.Format(m_sMQuest, sFileName);
    }

    /// <summary>
    /// Returns the text box content as typed, which holds no folder unless the user entered one.
    /// </summary>
    public void GetFileName(ref string sFileName, ref bool bApplyForAll) {
      sFileName = EdtNewFileName.Text;
      bApplyForAll = ChkForAll.Checked;
    }

    private void SetLanguage() {
      Text = m_tLanguage.EntryGetString("FrmFileExists.Caption", "File exists");

      LblNewName.Text = m_tLanguage.EntryGetString("FrmFileExists.LblNewName", "Suggested new name");
      LblAction.Text = m_tLanguage.EntryGetString("FrmFileExists.LblAction", "What would you like to do?");
      ChkForAll.Text = m_tLanguage.EntryGetString("FrmFileExists.ChkForAll", "Apply to all");
      BtnOverwrite.Text = m_tLanguage.EntryGetString("FrmFileExists.BtnOverwrite", "Overwrite");
      BtnNewFileName.Text = m_tLanguage.EntryGetString("FrmFileExists.BtnNewFileName", "Use new name");
      BtnSkip.Text = m_tLanguage.EntryGetString("FrmFileExists.BtnSkip", "Skip");
      BtnCancel.Text = m_tLanguage.EntryGetString("FrmFileExists.BtnCancel", "Cancel");

      // A format template whose {0} receives the existing file name in SetFileNames.
      m_sMQuest = m_tLanguage.EntryGetString("FrmFileExists.m_sMQuest", "The file '{0}' does already exist!");
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.PnlTop = new System.Windows.Forms.Panel();
      this.LblAction = new System.Windows.Forms.Label();
      this.EdtNewFileName = new System.Windows.Forms.TextBox();
      this.ImgIcon = new System.Windows.Forms.PictureBox();
      this.LblMessage = new System.Windows.Forms.Label();
      this.LblNewName = new System.Windows.Forms.Label();
      this.ChkForAll = new System.Windows.Forms.CheckBox();
      this.BtnOverwrite = new System.Windows.Forms.Button();
      this.BtnNewFileName = new System.Windows.Forms.Button();
      this.BtnSkip = new System.Windows.Forms.Button();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.PnlTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // PnlTop
      // 
      this.PnlTop.BackColor = System.Drawing.Color.White;
      this.PnlTop.Controls.Add(this.LblAction);
      this.PnlTop.Controls.Add(this.EdtNewFileName);
      this.PnlTop.Controls.Add(this.LblNewName);
      this.PnlTop.Controls.Add(this.ImgIcon);
      this.PnlTop.Controls.Add(this.LblMessage);
      this.PnlTop.Controls.Add(this.ChkForAll);
      this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.PnlTop.Location = new System.Drawing.Point(0, 0);
      this.PnlTop.Name = "PnlTop";
      this.PnlTop.Size = new System.Drawing.Size(595, 187);
      this.PnlTop.TabIndex = 0;
      // 
      // LblAction
      // 
      this.LblAction.AutoSize = true;
      this.LblAction.Location = new System.Drawing.Point(20, 158);
      this.LblAction.Name = "LblAction";
      this.LblAction.Size = new System.Drawing.Size(152, 15);
      this.LblAction.TabIndex = 3;
      this.LblAction.Text = "What would you like to do?";
      // 
      // EdtNewFileName
      // 
      this.EdtNewFileName.Location = new System.Drawing.Point(23, 121);
      this.EdtNewFileName.Name = "EdtNewFileName";
      this.EdtNewFileName.Size = new System.Drawing.Size(562, 21);
      this.EdtNewFileName.TabIndex = 2;
      // 
      // ImgIcon
      // 
      this.ImgIcon.Image = global::Archiver.Properties.Resources.img_warning_icon;
      this.ImgIcon.Location = new System.Drawing.Point(12, 12);
      this.ImgIcon.Name = "ImgIcon";
      this.ImgIcon.Size = new System.Drawing.Size(55, 55);
      this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ImgIcon.TabIndex = 8;
      this.ImgIcon.TabStop = false;
      // 
      // LblMessage
      // 
      this.LblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.LblMessage.Location = new System.Drawing.Point(95, 9);
      this.LblMessage.Name = "LblMessage";
      this.LblMessage.Size = new System.Drawing.Size(488, 84);
      this.LblMessage.TabIndex = 0;
      this.LblMessage.Text = "...";
      this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // LblNewName
      // 
      this.LblNewName.AutoSize = true;
      this.LblNewName.Location = new System.Drawing.Point(20, 100);
      this.LblNewName.Name = "LblNewName";
      this.LblNewName.Size = new System.Drawing.Size(176, 15);
      this.LblNewName.TabIndex = 1;
      this.LblNewName.Text = "Recommended new file name:";
      // 
      // ChkForAll
      // 
      this.ChkForAll.AutoSize = true;
      this.ChkForAll.Location = new System.Drawing.Point(355, 157);
      this.ChkForAll.Name = "ChkForAll";
      this.ChkForAll.Size = new System.Drawing.Size(135, 19);
      this.ChkForAll.TabIndex = 4;
      this.ChkForAll.Text = "Apply this for all files";
      this.ChkForAll.UseVisualStyleBackColor = true;
      // 
      // BtnOverwrite
      // 
      this.BtnOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnOverwrite.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.BtnOverwrite.Location = new System.Drawing.Point(47, 193);
      this.BtnOverwrite.Name = "BtnOverwrite";
      this.BtnOverwrite.Size = new System.Drawing.Size(130, 26);
      this.BtnOverwrite.TabIndex = 1;
      this.BtnOverwrite.Text = "Overwrite file";
      this.BtnOverwrite.UseVisualStyleBackColor = true;
      // 
      // BtnNewFileName
      // 
      this.BtnNewFileName.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnNewFileName.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.BtnNewFileName.Location = new System.Drawing.Point(183, 193);
      this.BtnNewFileName.Name = "BtnNewFileName";
      this.BtnNewFileName.Size = new System.Drawing.Size(130, 26);
      this.BtnNewFileName.TabIndex = 2;
      this.BtnNewFileName.Text = "Use new filename";
      this.BtnNewFileName.UseVisualStyleBackColor = true;
      // 
      // BtnSkip
      // 
      this.BtnSkip.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
      this.BtnSkip.Location = new System.Drawing.Point(319, 193);
      this.BtnSkip.Name = "BtnSkip";
      this.BtnSkip.Size = new System.Drawing.Size(130, 26);
      this.BtnSkip.TabIndex = 3;
      this.BtnSkip.Text = "Skip file";
      this.BtnSkip.UseVisualStyleBackColor = true;
      // 
      // BtnCancel
      // 
      this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCancel.Location = new System.Drawing.Point(455, 193);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(130, 26);
      this.BtnCancel.TabIndex = 4;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      // 
      // FrmFileExists
      // 
      this.AcceptButton = this.BtnNewFileName;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.BtnCancel;
      this.ClientSize = new System.Drawing.Size(595, 225);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnSkip);
      this.Controls.Add(this.BtnNewFileName);
      this.Controls.Add(this.BtnOverwrite);
      this.Controls.Add(this.PnlTop);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmFileExists";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "File exists";
      this.PnlTop.ResumeLayout(false);
      this.PnlTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
      this.ResumeLayout(false);

    }

  }
}
