/*
 * Shows a list of strings in a multiline text box, one per line, and hands back the edited lines
 * without empty ones. The constructor applies the colors, the saved window position and the edit
 * font, then the translated captions, and only then loads the values. Closing the form writes the
 * window position back into the options. Reset replaces the text with the default list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Archiver {

public class FrmEditor : Form {
  private System.ComponentModel.IContainer components = null;
  private Panel PnlButtons;
  private Button BtnReset;
  private Button BtnCancel;
  private Button BtnOK;
  private Panel PnlEditor;
  private TextBox MemText;

  private ClassInit m_tLanguage;
  private ClassOptions m_tOptions;
  private ClassFormColors m_tFormColors;
  private List<string> m_slValues;
  private List<string> m_slDefaultValues;

  public FrmEditor(Font tFont, ClassInit tLanguage, ClassOptions tOptions, List<string> slValues, List<string> slDefaultValues) {
      // This call is required by the designer.
      InitializeComponent();
      // Add any initialization after the InitializeComponent() call.
      Font = tFont;
      m_tLanguage = tLanguage;
      m_tOptions = tOptions;
      // A separate color object from CreateCopy is used, so that AddButtonPanel below works on it
      // rather than on m_tOptions.m_tFormColors.
      m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
      //Also the ButtonPanel's color range has to be changed.
      m_tFormColors.AddButtonPanel(PnlButtons);
      m_tFormColors.AssignColorsToForm(this);
      m_tOptions.m_tPosEditorForm.SetToForm(this);
      MemText.Font = m_tOptions.m_tEditFont;
      m_slValues = slValues;
      m_slDefaultValues = slDefaultValues;
      SetLanguage();
      // Must come after m_slValues is assigned, because SetEditorValues reads it.
      SetEditorValues();
  }

  private void FrmEditor_FormClosing(object sender, FormClosingEventArgs e) {
      // Runs on every close, so the position is stored whether the user pressed OK or Cancel.
      m_tOptions.m_tPosEditorForm.GetFromForm(this, false);
  }


  /// <summary>
  /// Empty entries are dropped, so values {"a", "", "b"} show as the two lines "a" and "b". Lines
  /// holding only spaces are kept.
  /// </summary>
  private void SetEditorValues() {
    List<string> slValues = new List<string>();
    MemText.Text = "";

    for (int iLinePos = 0; iLinePos < m_slValues.Count; iLinePos++) {
      if (m_slValues[iLinePos] != "") {
        slValues.Add(m_slValues[iLinePos]);
      }
    }
    MemText.Lines = slValues.ToArray();
  }

  /// <summary>
  /// Reads the current text. Empty lines are skipped, including the last one left by a final
  /// newline, so "a\r\n\r\nb\r\n" yields {"a", "b"}.
  /// </summary>
  public List<string> GetEditorValues() {
    List<string> slValues = new List<string>();
    List<string> slEditor = new List<string>(MemText.Lines);

    for (int iLinePos = 0; iLinePos < slEditor.Count; iLinePos++) {
      if (slEditor[iLinePos] != "") {
        slValues.Add(slEditor[iLinePos]);
      }
    }

    return slValues;
  }

  /// <summary>
  /// Defaults are shown without filtering. Their empty entries are dropped only when
  /// GetEditorValues reads the text back.
  /// </summary>
  private void BtnReset_Click(object sender, EventArgs e) {
    MemText.Text = "";
    MemText.Lines = m_slDefaultValues.ToArray();
  }

  private void SetLanguage() {
      Text = m_tLanguage.EntryGetString("FrmEditor.Caption", "Editor");

      BtnOK.Text = m_tLanguage.EntryGetString("FrmEditor.BtnOK", "OK");
      BtnCancel.Text = m_tLanguage.EntryGetString("FrmEditor.BtnCancel", "Cancel");
      BtnReset.Text = m_tLanguage.EntryGetString("FrmEditor.BtnReset", "Reset");
  }

  protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
          components.Dispose();
      }
      base.Dispose(disposing);
  }

  private void InitializeComponent() {
      this.PnlButtons = new System.Windows.Forms.Panel();
      this.BtnReset = new System.Windows.Forms.Button();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.BtnOK = new System.Windows.Forms.Button();
      this.PnlEditor = new System.Windows.Forms.Panel();
      this.MemText = new System.Windows.Forms.TextBox();
      this.PnlButtons.SuspendLayout();
      this.PnlEditor.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnlButtons
      // 
      this.PnlButtons.Controls.Add(this.BtnReset);
      this.PnlButtons.Controls.Add(this.BtnCancel);
      this.PnlButtons.Controls.Add(this.BtnOK);
      this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PnlButtons.Location = new System.Drawing.Point(0, 332);
      this.PnlButtons.Name = "PnlButtons";
      this.PnlButtons.Size = new System.Drawing.Size(673, 42);
      this.PnlButtons.TabIndex = 0;
      // 
      // BtnReset
      // 
      this.BtnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.BtnReset.Location = new System.Drawing.Point(541, 7);
      this.BtnReset.Name = "BtnReset";
      this.BtnReset.Size = new System.Drawing.Size(120, 26);
      this.BtnReset.TabIndex = 2;
      this.BtnReset.Text = "Reset";
      this.BtnReset.UseVisualStyleBackColor = true;
      this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
      // 
      // BtnCancel
      // 
      this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCancel.Location = new System.Drawing.Point(339, 7);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(120, 26);
      this.BtnCancel.TabIndex = 1;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      // 
      // BtnOK
      // 
      this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.BtnOK.Location = new System.Drawing.Point(213, 7);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(120, 26);
      this.BtnOK.TabIndex = 0;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      // 
      // PnlEditor
      // 
      this.PnlEditor.BackColor = System.Drawing.Color.White;
      this.PnlEditor.Controls.Add(this.MemText);
      this.PnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PnlEditor.Location = new System.Drawing.Point(0, 0);
      this.PnlEditor.Name = "PnlEditor";
      this.PnlEditor.Size = new System.Drawing.Size(673, 332);
      this.PnlEditor.TabIndex = 6;
      // 
      // MemText
      // 
      this.MemText.AcceptsReturn = true;
      this.MemText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MemText.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MemText.Location = new System.Drawing.Point(0, 0);
      this.MemText.MaxLength = 2097152;
      this.MemText.Multiline = true;
      this.MemText.Name = "MemText";
      this.MemText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.MemText.Size = new System.Drawing.Size(673, 332);
      this.MemText.TabIndex = 0;
      // 
      // FrmEditor
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.BtnCancel;
      this.ClientSize = new System.Drawing.Size(673, 374);
      this.Controls.Add(this.PnlEditor);
      this.Controls.Add(this.PnlButtons);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.MinimizeBox = false;
      this.Name = "FrmEditor";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Editor";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditor_FormClosing);
      this.PnlButtons.ResumeLayout(false);
      this.PnlEditor.ResumeLayout(false);
      this.PnlEditor.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
