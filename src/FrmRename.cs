/*
 * Shows a dialog where the user builds new names for a list of files, either from rules that can
 * be combined (new base name, numbering, file date, parts of the old name and folder, file type,
 * target folder, ZIP target, letter case, character removal, text replacement) or by typing them
 * by hand, and previews the results. GetRenamingSettings copies the shared ClassRenaming object
 * into the controls at construction, and SetRenamingSettings copies the controls back into it.
 * DoPreview first pushes the settings and then asks the renaming object for each file's new name.
 * Almost every option control's change event ends in DoPreview, which m_bLoading holds off until
 * the constructor has filled the controls. On closing, the form writes its settings, the preview
 * and confirm flags and the window position back whatever the dialog result; no file is renamed
 * here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Archiver
{
  /// <summary>
  /// Dialog that edits one ClassRenaming object in place and writes its preview into LisFiles,
  /// whose rows stay index-aligned with m_tRenaming.m_slFiles.
  /// </summary>
  public class FrmRename : Form
  {
    /// <summary>
    /// Source of localized strings; each lookup in SetLanguage passes a key and an English
    /// fallback.
    /// </summary>
    private ClassInit m_tLanguage;
    /// <summary>
    /// Shared options object that is written back in FrmRename_FormClosing and by the list editors,
    /// so changes outlive the dialog.
    /// </summary>
    private ClassOptions m_tOptions;
    /// <summary>
    /// Color set that the constructor applies to the form, including the custom "Header" color used
    /// for every section checkbox.
    /// </summary>
    private ClassFormColors m_tFormColors;
    /// <summary>
    /// Renaming settings and file list that both feed the preview and receive the user's choices;
    /// the caller sees the edits through the same object.
    /// </summary>
    private ClassRenaming m_tRenaming;
    private ImageList m_tImageList;
    /// <summary>
    /// Format string with a {0} placeholder that BtnCheck_Click fills with the warning count.
    /// </summary>
    private String m_sMRenamingWarning;
    /// <summary>
    /// Records that the window was maximized, so the restore from maximized can resize the columns
    /// once.
    /// </summary>
    private Boolean m_bWasMaximized;
    /// <summary>
    /// True only while the constructor fills the controls; DoPreview returns at once while it is
    /// set, so the many CheckedChanged events raised during loading do no work.
    /// </summary>
    private Boolean m_bLoading;
    /// <summary>
    /// Set while AddRecentName edits CbbFileName, so the SelectedIndexChanged that its Items and
    /// Text changes may raise does not re-enter AddRecentName.
    /// </summary>
    private Boolean m_bRecentNameUpdate;
    /// <summary>
    /// When set before the dialog is shown, FrmRename_Shown accepts the current settings and closes
    /// without user input.
    /// </summary>
    private Boolean m_bImmediateMode;
    private IContainer components = null;
    private Panel PnlTop;
    private TabControl TbcMain;
    private TabPage TabFileName;
    private TabPage TabManualRename;
    private Label LblNewNames;
    private TextBox MemNewNames;
    private Label LblOldNames;
    private TextBox MemOldNames;
    private CheckBox ChkPreview;
    private Button BtnOK;
    private Button BtnCancel;
    private Button BtnCheck;
    private Panel PnlButtons;
    private Splitter SptMain;
    private Panel PnlMain;
    private ListView LisFiles;
    private ColumnHeader ColOldName;
    private ColumnHeader ColNewName;
    private FolderBrowserDialog FldBrowse;
    private TabPage TabTypeFolder;
    private Panel PnlFileFolder;
    private Button BtnFileFolder;
    private TextBox EdtFileFolder;
    private CheckBox ChkFileFolder;
    private Panel PnlFileType;
    private ComboBox CbbFileType;
    private Label LblFileType;
    private CheckBox ChkFileType;
    private TabPage TabOptions;
    private CheckBox ChkConfirmChanges;
    private Panel PnlReplace;
    private Label LblReplaceWith;
    private CheckBox ChkReplace;
    private TextBox EdtRemoveChars;
    private CheckBox ChkRemoveChars;
    private Panel PnlCase;
    private TextBox EdtCaseEnd;
    private CheckBox ChkCaseEnd;
    private TextBox EdtCaseStart;
    private CheckBox ChkCaseStart;
    private CheckBox ChkCaseLower;
    private CheckBox ChkCaseUpper;
    private CheckBox ChkCase;
    private Panel PnlFileName;
    private ComboBox CbbFileName;
    private Label LblFileName;
    private CheckBox ChkFileName;
    private ComboBox CbbOrder;
    private Label LblOrder;
    private Panel PnlFolder;
    private TextBox EdtFolderEnd;
    private CheckBox ChkFolderEnd;
    private CheckBox ChkFolderStart;
    private TextBox EdtFolderStart;
    private CheckBox ChkFolder;
    private Panel PnlOldName;
    private TextBox EdtOldNameEnd;
    private CheckBox ChkOldNameEnd;
    private CheckBox ChkOldNameStart;
    private TextBox EdtOldNameStart;
    private CheckBox ChkOldName;
    private Panel PnlDate;
    private ComboBox CbbDate;
    private Label LblDate;
    private CheckBox ChkDate;
    private Panel PnlNumber;
    private TextBox EdtNumberRadix;
    private Label LblNumberRadix;
    private TextBox EdtNumberFill;
    private Label LblNumberFill;
    private Label LblNumberDigits;
    private TextBox EdtNumberStart;
    private Label LblNumberStart;
    private CheckBox ChkNumber;
    private NumericUpDown UpdNumberDigits;
    private CheckBox ChkReplaceRegEx;
    private Button BtnFileNameEdit;
    private Button BtnDateEdit;
    private Button BtnOrderEdit;
    private Button BtnFileTypeEdit;
    private ToolTip TolTip;
    private ComboBox CbbReplaceNewValue;
    private ComboBox CbbReplaceOldValue;
    private Button BtnReplaceNewValueEdit;
    private Button BtnReplaceOldValueEdit;
    private CheckBox ChkZIPToFile;
    private Panel PnlZIPToFile;
    private ComboBox CbbZIPToFile;
    private Label LblZIPToFileName;

    /// <summary>
    /// Fills the combo boxes from the stored defaults, lists the files, loads the saved settings
    /// and only then clears m_bLoading. The order matters: DoPreview checks that LisFiles has one
    /// row per file, so UpdateFileList must run before any preview.
    /// </summary>
    public FrmRename(
      Font tFont,
      ClassInit tLanguage,
      ref ClassOptions tOptions,
      ref ClassRenaming tRenaming,
      ImageList tImageList)
    {
      this.InitializeComponent();
      this.Font = tFont;
      this.m_tLanguage = tLanguage;
      this.m_tOptions = tOptions;
      // The form colors come from CreateCopy on the options' color set, and the form uses the
      // returned object for all coloring below.
      this.m_tFormColors = this.m_tOptions.m_tFormColors.CreateCopy();
      this.m_tRenaming = tRenaming;
      this.m_tImageList = tImageList;
      // Restores the saved size and position; FrmRename_FormClosing saves them again through
      // GetFromForm.
      this.m_tOptions.m_tPosRenameForm.SetToForm(this);
      this.LisFiles.SmallImageList = this.m_tImageList;
      // DoubleBuffered is a non-public property of ListView, so it is set through reflection to
      // cut flicker while preview text is rewritten row by row.
      this.LisFiles.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.LisFiles, true, null);
      this.m_bWasMaximized = false;
      this.m_bRecentNameUpdate = false;
      this.m_bImmediateMode = false;
      this.m_bLoading = true;
      this.SetLanguage();
      this.ChkConfirmChanges.Checked = this.m_tOptions.m_bRenameConfirmChanges;
      this.TbcMain.TabIndex = 0;
      this.CbbDate.Items.Clear();
      for (int iIdx = 0; iIdx < this.m_tOptions.m_tDefaults.m_slRenameDates.Count; ++iIdx)
        this.CbbDate.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameDates[iIdx]);
      this.CbbOrder.Items.Clear();
      for (int iIdx = 0; iIdx < this.m_tOptions.m_tDefaults.m_slRenameOrders.Count; ++iIdx)
        this.CbbOrder.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameOrders[iIdx]);
      this.CbbReplaceOldValue.Items.Clear();
      for (int iIdx = 0; iIdx < this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues.Count; ++iIdx)
        this.CbbReplaceOldValue.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues[iIdx]);
      this.CbbReplaceNewValue.Items.Clear();
      for (int iIdx = 0; iIdx < this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues.Count; ++iIdx)
        this.CbbReplaceNewValue.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues[iIdx]);
      this.CbbFileType.Items.Clear();
      for (int iIdx = 0; iIdx < this.m_tOptions.m_tDefaults.m_slRenameExtensions.Count; ++iIdx)
        this.CbbFileType.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameExtensions[iIdx]);
      // Builds the rows before SizeListViewColumns and GetRenamingSettings, because both the
      // column layout and the preview depend on them.
      this.UpdateFileList();
      this.SizeListViewColumns();
      this.GetRenamingSettings();
      // From here on, control changes trigger previews.
      this.m_bLoading = false;
      // The digit count is the number of decimal digits in the file count, floor(log10(n)) + 1: 9
      // files give 1, 10 give 2, 250 give 3 (log10 250 ≈ 2.40).
      if (this.m_tRenaming.m_bRenameByNumber && this.m_tOptions.m_bRenameCalcDigits)
      {
        this.m_tRenaming.m_iRenameByNumberDigits = (int) Math.Log10(this.m_tRenaming.m_slFiles.Count) + 1;
        this.UpdNumberDigits.Value = this.m_tRenaming.m_iRenameByNumberDigits;
      }
      // ChkPreview's CheckedChanged runs DoPreview, so when the saved flag turns it on, this line
      // produces the first preview now that loading is over.
      this.ChkPreview.Checked = this.m_tOptions.m_bRenamePreview;
      this.m_tFormColors.AssignColorsToForm(this);
      // Every section checkbox takes the same header color as ChkFileName, overriding the Gold
      // background set by the designer.
      this.ChkFileName.BackColor = this.m_tFormColors.GetCustomColor("Header");
      this.ChkNumber.BackColor = this.ChkFileName.BackColor;
      this.ChkDate.BackColor = this.ChkFileName.BackColor;
      this.ChkNumber.BackColor = this.ChkFileName.BackColor;
      this.ChkOldName.BackColor = this.ChkFileName.BackColor;
      this.ChkFolder.BackColor = this.ChkFileName.BackColor;
      this.ChkFileType.BackColor = this.ChkFileName.BackColor;
      this.ChkFileFolder.BackColor = this.ChkFileName.BackColor;
      this.ChkZIPToFile.BackColor = this.ChkFileName.BackColor;
      this.ChkCase.BackColor = this.ChkFileName.BackColor;
      this.ChkRemoveChars.BackColor = this.ChkFileName.BackColor;
      this.ChkReplace.BackColor = this.ChkFileName.BackColor;
      this.ChkConfirmChanges.BackColor = this.ChkFileName.BackColor;
    }

    /// <summary>
    /// The caller must call this before ShowDialog, because FrmRename_Shown reads the flag.
    /// </summary>
    public void SetImmediateMode(Boolean bImmediateMode)
    {
      this.m_bImmediateMode = bImmediateMode;
    }

    /// <summary>
    /// Puts focus on the name box when that section is open. In immediate mode it forces
    /// confirmation on and closes with OK. The checkbox is set too, because FrmRename_FormClosing
    /// copies ChkConfirmChanges back into the option and would otherwise overwrite the forced
    /// value.
    /// </summary>
    private void FrmRename_Shown(Object sender, EventArgs e)
    {
      if (this.PnlFileName.Visible)
        this.CbbFileName.Focus();
      if (!this.m_bImmediateMode)
        return;
      this.m_tOptions.m_bRenameConfirmChanges = true;
      this.ChkConfirmChanges.Checked = true;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Runs for OK, Cancel and immediate close alike, so the settings entered are kept even when
    /// the user cancels.
    /// </summary>
    private void FrmRename_FormClosing(Object sender, FormClosingEventArgs e)
    {
      this.m_tOptions.m_bRenameConfirmChanges = this.ChkConfirmChanges.Checked;
      this.m_tOptions.m_bRenamePreview = this.ChkPreview.Checked;
      // Keeps the typed name in the recent list before SetRenamingSettings copies the combo items
      // into m_saRenameByNameNewName.
      if (this.PnlFileName.Visible && this.CbbFileName.Text != "")
        this.AddRecentName(this.CbbFileName.Text, true);
      this.SetRenamingSettings();
      this.m_tOptions.m_tPosRenameForm.GetFromForm(this, false);
    }

    /// <summary>
    /// Resizes the columns only when the window becomes maximized or leaves maximized; ordinary
    /// drag resizing is handled by FrmRename_ResizeEnd, and minimizing is ignored.
    /// </summary>
    private void FrmRename_Resize(Object sender, EventArgs e)
    {
      if (this.WindowState == FormWindowState.Maximized)
      {
        this.m_bWasMaximized = true;
        this.SizeListViewColumns();
      }
      else
      {
        if (this.WindowState == FormWindowState.Minimized || !this.m_bWasMaximized)
          return;
        this.m_bWasMaximized = false;
        this.SizeListViewColumns();
      }
    }

    private void FrmRename_ResizeEnd(Object sender, EventArgs e)
    {
      this.SizeListViewColumns();
    }

    /// <summary>
    /// The selected tab decides the mode: the manual tab turns manual renaming on and any other tab
    /// turns it off. Entering the manual tab rebuilds both memos from the list view's current old
    /// and new name columns.
    /// </summary>
    private void TbcMain_SelectedIndexChanged(Object sender, EventArgs e)
    {
      this.m_tRenaming.m_bManualRenaming = this.TbcMain.SelectedIndex == ClassOptions.RENAME_TABINDEX_MANUAL;
      if (this.TbcMain.SelectedIndex != ClassOptions.RENAME_TABINDEX_MANUAL)
        return;
      this.MemOldNames.Text = "";
      this.MemNewNames.Text = "";
      StringBuilder sbOldNames = new StringBuilder();
      StringBuilder sbNewNames = new StringBuilder();
      for (Int32 index = 0; index < this.LisFiles.Items.Count; ++index)
      {
        sbOldNames.Append(this.LisFiles.Items[index].SubItems[ClassOptions.RENAME_COL_OLDNAME].Text);
        sbNewNames.Append(this.LisFiles.Items[index].SubItems[ClassOptions.RENAME_COL_NEWNAME].Text);
        // The separator goes only between entries, so each memo has exactly one line per file.
        // SetRenamingSettings accepts manual names only when MemNewNames has as many lines as
        // there are files.
        if (index < this.LisFiles.Items.Count - 1)
        {
          sbOldNames.Append(ClassOptions.ARCHIVER_LINEFEED);
          sbNewNames.Append(ClassOptions.ARCHIVER_LINEFEED);
        }
        // Keeps the window responsive while a long list is joined.
        Application.DoEvents();
      }
      this.MemOldNames.Text = sbOldNames.ToString();
      this.MemNewNames.Text = sbNewNames.ToString();
    }

    /// <summary>
    /// Each section checkbox shows or hides its panel of detail controls and refreshes the preview.
    /// </summary>
    private void ChkFileName_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlFileName.Visible = this.ChkFileName.Checked;
      this.DoPreview();
    }

    /// <summary>
    /// Shared change handler; the designer wires the text, value or check changes of most option
    /// controls here so that any edit reruns DoPreview.
    /// </summary>
    private void CbbFileName_TextChanged(Object sender, EventArgs e)
    {
      this.DoPreview();
    }

    /// <summary>
    /// Selecting an item moves it to the top of the recent list; the guard skips the event raised
    /// by AddRecentName's own edits.
    /// </summary>
    private void CbbFileName_SelectedIndexChanged(Object sender, EventArgs e)
    {
      if (this.m_bRecentNameUpdate)
        return;
      this.AddRecentName(this.CbbFileName.Text, true);
    }

    private void CbbFileName_Leave(Object sender, EventArgs e)
    {
      this.AddRecentName(this.CbbFileName.Text, true);
    }

    /// <summary>
    /// The editor starts from the current recent names plus the built-in defaults, and its result
    /// replaces the combo items. These reach m_saRenameByNameNewName only later, through
    /// SetRenamingSettings, which keeps the first CLASSREN_MAXNAMES.
    /// </summary>
    private void BtnFileNameEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameNameDefaults());
      List<String> slRecentNames = new List<String>(this.m_tRenaming.m_saRenameByNameNewName);
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, slRecentNames, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      List<String> editorValues = frmEditor.GetEditorValues();
      this.CbbFileName.Items.Clear();
      for (Int32 index = 0; index < editorValues.Count; ++index)
        this.CbbFileName.Items.Add(editorValues[index]);
    }

    private void ChkNumber_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlNumber.Visible = this.ChkNumber.Checked;
      // Recomputes the digit count from the file count whenever numbering is switched on, using
      // the same formula as the constructor.
      if (this.PnlNumber.Visible && this.m_tOptions.m_bRenameCalcDigits)
        this.UpdNumberDigits.Value = (Int32) Math.Log10(this.m_tRenaming.m_slFiles.Count) + 1;
      this.DoPreview();
    }

    private void ChkDate_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlDate.Visible = this.ChkDate.Checked;
      this.DoPreview();
    }

    /// <summary>
    /// The edited date formats are stored in the option defaults right away and the combo is
    /// reloaded; the text in the box is kept as typed. The order, replace and file type editors
    /// below work the same way.
    /// </summary>
    private void BtnDateEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameDateDefaults());
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, this.m_tOptions.m_tDefaults.m_slRenameDates, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      this.m_tOptions.m_tDefaults.m_slRenameDates = frmEditor.GetEditorValues();
      this.CbbDate.Items.Clear();
      for (Int32 index = 0; index < this.m_tOptions.m_tDefaults.m_slRenameDates.Count; ++index)
        this.CbbDate.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameDates[index]);
    }

    private void ChkOldName_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlOldName.Visible = this.ChkOldName.Checked;
      this.DoPreview();
    }

    private void ChkOldNameStart_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtOldNameStart.Visible = this.ChkOldNameStart.Checked;
      this.DoPreview();
    }

    private void ChkOldNameEnd_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtOldNameEnd.Visible = this.ChkOldNameEnd.Checked;
      this.DoPreview();
    }

    private void ChkFolder_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlFolder.Visible = this.ChkFolder.Checked;
      this.DoPreview();
    }

    private void ChkFolderStart_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtFolderStart.Visible = this.ChkFolderStart.Checked;
      this.DoPreview();
    }

    private void ChkFolderEnd_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtFolderEnd.Visible = this.ChkFolderEnd.Checked;
      this.DoPreview();
    }

    private void BtnOrderEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameOrderDefaults());
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, this.m_tOptions.m_tDefaults.m_slRenameOrders, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      this.m_tOptions.m_tDefaults.m_slRenameOrders = frmEditor.GetEditorValues();
      this.CbbOrder.Items.Clear();
      for (Int32 index = 0; index < this.m_tOptions.m_tDefaults.m_slRenameOrders.Count; ++index)
        this.CbbOrder.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameOrders[index]);
    }

    private void BtnReplaceOldValueEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameReplaceOldValueDefaults());
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues = frmEditor.GetEditorValues();
      this.CbbReplaceOldValue.Items.Clear();
      for (Int32 index = 0; index < this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues.Count; ++index)
        this.CbbReplaceOldValue.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameReplaceOldValues[index]);
    }

    private void BtnReplaceNewValueEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameReplaceNewValueDefaults());
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues = frmEditor.GetEditorValues();
      this.CbbReplaceNewValue.Items.Clear();
      for (Int32 index = 0; index < this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues.Count; ++index)
        this.CbbReplaceNewValue.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameReplaceNewValues[index]);
    }

    private void ChkFileType_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlFileType.Visible = this.ChkFileType.Checked;
      this.DoPreview();
    }

    private void BtnFileTypeEdit_Click(Object sender, EventArgs e)
    {
      List<String> slDefaults = new List<String>(this.m_tOptions.m_tDefaults.GetRenameExtensionDefaults());
      FrmEditor frmEditor = new FrmEditor(this.Font, this.m_tLanguage, this.m_tOptions, this.m_tOptions.m_tDefaults.m_slRenameExtensions, slDefaults);
      if (frmEditor.ShowDialog() != DialogResult.OK)
        return;
      this.m_tOptions.m_tDefaults.m_slRenameExtensions = frmEditor.GetEditorValues();
      this.CbbFileType.Items.Clear();
      for (Int32 index = 0; index < this.m_tOptions.m_tDefaults.m_slRenameExtensions.Count; ++index)
        this.CbbFileType.Items.Add(this.m_tOptions.m_tDefaults.m_slRenameExtensions[index]);
    }

    private void ChkFileFolder_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlFileFolder.Visible = this.ChkFileFolder.Checked;
      this.DoPreview();
    }

    /// <summary>
    /// Opens the folder browser at the typed folder when that folder exists; a cancelled browse
    /// leaves the text unchanged but still refreshes the preview.
    /// </summary>
    private void BtnFileFolder_Click(Object sender, EventArgs e)
    {
      if (this.EdtFileFolder.Text != "" && Directory.Exists(this.EdtFileFolder.Text))
        this.FldBrowse.SelectedPath = this.EdtFileFolder.Text;
      if (this.FldBrowse.ShowDialog() == DialogResult.OK)
        this.EdtFileFolder.Text = this.FldBrowse.SelectedPath;
      this.DoPreview();
    }

    /// <summary>
    /// Showing the ZIP panel refreshes the resolved ZIP name label; this handler does not run
    /// DoPreview.
    /// </summary>
    private void ChkZIPToFile_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlZIPToFile.Visible = this.ChkZIPToFile.Checked;
      if (!this.PnlZIPToFile.Visible)
        return;
      this.CbbZIPToFile_TextChanged(sender, e);
    }

    /// <summary>
    /// Shows the ZIP target name that m_tRenaming resolves from the pattern and the path separator.
    /// Sender and event arguments are not read, so DoPreview can call it with nulls.
    /// </summary>
    private void CbbZIPToFile_TextChanged(Object sender, EventArgs e)
    {
      this.LblZIPToFileName.Text = this.m_tRenaming.GetZIPToFileName(this.CbbZIPToFile.Text, this.m_tOptions.m_sPathSeparator);
    }

    /// <summary>
    /// Opening the case section reloads the upper/lower choice from the settings, with lower case
    /// checked exactly when upper is not.
    /// </summary>
    private void ChkCase_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlCase.Visible = this.ChkCase.Checked;
      if (this.PnlCase.Visible)
      {
        this.ChkCaseUpper.Checked = this.m_tRenaming.m_bRenameByCaseUpper;
        this.ChkCaseLower.Checked = !this.ChkCaseUpper.Checked;
      }
      this.DoPreview();
    }

    /// <summary>
    /// The upper and lower case boxes behave like a radio pair: clicking one sets the other to its
    /// opposite. Click is used instead of CheckedChanged, so setting Checked in code does not
    /// bounce between the two handlers.
    /// </summary>
    private void ChkCaseUpper_Click(Object sender, EventArgs e)
    {
      this.ChkCaseLower.Checked = !this.ChkCaseUpper.Checked;
      this.DoPreview();
    }

    private void ChkCaseLower_Click(Object sender, EventArgs e)
    {
      this.ChkCaseUpper.Checked = !this.ChkCaseLower.Checked;
      this.DoPreview();
    }

    private void ChkCaseStart_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtCaseStart.Visible = this.ChkCaseStart.Checked;
      this.DoPreview();
    }

    private void ChkCaseEnd_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtCaseEnd.Visible = this.ChkCaseEnd.Checked;
      this.DoPreview();
    }

    private void ChkRemoveChars_CheckedChanged(Object sender, EventArgs e)
    {
      this.EdtRemoveChars.Visible = this.ChkRemoveChars.Checked;
      this.DoPreview();
    }

    private void ChkReplace_CheckedChanged(Object sender, EventArgs e)
    {
      this.PnlReplace.Visible = this.ChkReplace.Checked;
      this.DoPreview();
    }

    /// <summary>
    /// Only Ctrl+F without Shift or Alt opens find/replace on the new-names memo. Marking the key
    /// handled and suppressed keeps it from reaching the TextBox. The search and replace histories
    /// are passed by reference, so the dialog can update the options' buffers.
    /// </summary>
    private void MemNewNames_KeyDown(Object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.F || !e.Control || (e.Shift || e.Alt))
        return;
      e.Handled = true;
      e.SuppressKeyPress = true;
      FrmFindReplace frmFindReplace = new FrmFindReplace(this.Font, this.m_tLanguage, this.m_tOptions);
      frmFindReplace.SetTextBoxCtrl(this.MemNewNames);
      frmFindReplace.SetBuffers(ref this.m_tOptions.m_saSearchBuffers, ref this.m_tOptions.m_saReplaceBuffers);
      frmFindReplace.ShowDialog();
    }

    /// <summary>
    /// DoPreview runs first so that the control state is in m_tRenaming before names are generated.
    /// A file is flagged when its new name equals its old path, a file with the new name already
    /// exists, or any other file produces the same name. For example, if files 0 and 2 both yield
    /// "a.jpg", each is flagged on its own pass and the count is 2. Every pass recomputes all other
    /// names, so the work grows with the square of the file count.
    /// </summary>
    private void BtnCheck_Click(Object sender, EventArgs e)
    {
      FrmMessageBox frmMessageBox = new FrmMessageBox(this.Font, this.m_tLanguage, this.m_tOptions, this);
      Int32 iWarnings = 0;
      this.DoPreview();
      for (Int32 index = 0; index < this.LisFiles.Items.Count; ++index)
      {
        // Clears any earlier warning mark before this file is tested.
        this.LisFiles.Items[index].ImageIndex = this.m_tOptions.GetResultImageIndex(false);
        String sFile = this.m_tRenaming.m_slFiles[index];
        String sNewName;
        if (!this.m_tRenaming.m_bManualRenaming)
          sNewName = this.m_tRenaming.GetRenamingName(sFile, index, false);
        else
          sNewName = this.m_tRenaming.GetManualRenamingName(index);
        if (sFile == sNewName || File.Exists(sNewName))
        {
          ++iWarnings;
          this.LisFiles.Items[index].ImageIndex = this.m_tOptions.GetResultImageIndex(true);
        }
        else
        {
          String sFileNewName = sNewName;
          for (Int32 itemIndex = 0; itemIndex < this.LisFiles.Items.Count; ++itemIndex)
          {
            if (itemIndex != index)
            {
              if (!this.m_tRenaming.m_bManualRenaming)
                sNewName = this.m_tRenaming.GetRenamingName(this.m_tRenaming.m_slFiles[itemIndex], itemIndex, false);
              else
                sNewName = this.m_tRenaming.GetManualRenamingName(itemIndex);
              if (sFileNewName == sNewName)
              {
                ++iWarnings;
                this.LisFiles.Items[index].ImageIndex = this.m_tOptions.GetResultImageIndex(true);
                // One clash is enough to flag this file, so each file adds at most one warning.
                break;
              }
            }
          }
        }
      }
      // The message box appears only when something was flagged.
      if (iWarnings <= 0)
        return;
      frmMessageBox.DoMessageBox(String.Format(this.m_sMRenamingWarning, iWarnings), FrmMessageBox.MessageBoxType.MBT_WARNING);
    }

    /// <summary>
    /// Adds one row per file in m_slFiles order, showing only the file name, with an empty new-name
    /// cell and an image that marks whether the file currently exists.
    /// </summary>
    private void UpdateFileList()
    {
      this.LisFiles.Items.Clear();
      for (Int32 index = 0; index < this.m_tRenaming.m_slFiles.Count; ++index)
      {
        String sFile = this.m_tRenaming.m_slFiles[index];
        ListViewItem tItem = this.LisFiles.Items.Add(Path.GetFileName(sFile));
        tItem.SubItems.Add("");
        if (File.Exists(sFile))
          tItem.ImageIndex = ClassOptions.IMAGE_INDEX_OK;
        else
          tItem.ImageIndex = ClassOptions.IMAGE_INDEX_FAILED;
      }
    }

    /// <summary>
    /// Splits the list width, less a DPI-scaled margin, evenly between the two columns. For
    /// example, if CalcDPIValue(20) returns 20, a width of 687 leaves 667 and each column gets 333.
    /// The two memos are sized the same way from PnlTop's width, and the new-names memo and its
    /// label are moved to the middle.
    /// </summary>
    public void SizeListViewColumns()
    {
      if (this.m_tOptions != null)
      {
        this.LisFiles.BeginUpdate();
        Int32 iTotalWidth = this.LisFiles.Width - this.m_tOptions.CalcDPIValue(20);
        this.LisFiles.Columns[ClassOptions.RENAME_COL_OLDNAME].Width = (Int32) (iTotalWidth * 0.5);
        this.LisFiles.Columns[ClassOptions.RENAME_COL_NEWNAME].Width = (Int32) (iTotalWidth * 0.5);
        this.LisFiles.EndUpdate();
      }
      this.MemOldNames.Width = (this.PnlTop.Width - this.m_tOptions.CalcDPIValue(20)) / 2;
      this.MemNewNames.Width = this.MemOldNames.Width;
      this.MemNewNames.Left = (this.PnlTop.Width - this.m_tOptions.CalcDPIValue(10)) / 2;
      this.LblNewNames.Left = this.MemNewNames.Left;
    }

    /// <summary>
    /// Moves a name to the top of the recent list or to its end, removing an exact duplicate first.
    /// When the list then holds more than CLASSREN_MAXNAMES entries, the last one is dropped; with
    /// a limit of 10 and 10 entries, adding a new name on top drops the oldest. Empty names are
    /// ignored, so empty saved slots are skipped.
    /// </summary>
    private void AddRecentName(String sName, Boolean bOnTop)
    {
      if (sName == "")
        return;
      this.m_bRecentNameUpdate = true;
      for (Int32 index = 0; index < this.CbbFileName.Items.Count; ++index)
      {
        if (this.CbbFileName.Items[index].ToString() == sName)
        {
          this.CbbFileName.Items.RemoveAt(index);
          break;
        }
      }
      if (bOnTop)
        this.CbbFileName.Items.Insert(0, (Object) sName);
      else
        this.CbbFileName.Items.Add((Object) sName);
      if (this.CbbFileName.Items.Count > ClassRenaming.CLASSREN_MAXNAMES)
        this.CbbFileName.Items.RemoveAt(this.CbbFileName.Items.Count - 1);
      // Only the on-top case sets the box text, so loading saved names at the end does not change
      // the current name.
      if (bOnTop)
        this.CbbFileName.Text = sName;
      this.m_bRecentNameUpdate = false;
    }

    /// <summary>
    /// Skipped while loading, when preview is off, or when the rows are not aligned with the file
    /// list. Otherwise the control state is stored into m_tRenaming and every new-name cell is
    /// rewritten with just the file name part.
    /// </summary>
    private void DoPreview()
    {
      if (this.m_bLoading || !this.ChkPreview.Checked || this.LisFiles.Items.Count != this.m_tRenaming.m_slFiles.Count)
        return;
      this.SetRenamingSettings();
      if (this.ChkZIPToFile.Checked)
        this.CbbZIPToFile_TextChanged(null, null);
      int position = 0;
      for (int index = 0; index < this.m_tRenaming.m_slFiles.Count; ++index)
      {
        // A failing name leaves that row's previous text and does not stop the remaining rows.
        try
        {
          String sFile = this.m_tRenaming.m_slFiles[index];
          String sNewName;
          if (!this.m_tRenaming.m_bManualRenaming)
            sNewName = this.m_tRenaming.GetRenamingName(sFile, position, false);
          else
            sNewName = this.m_tRenaming.GetManualRenamingName(index);
          // Characters that are not allowed in a path are removed before the name is shown.
          sNewName = this.m_tRenaming.RemoveIllegalPathChars(sNewName);
          this.LisFiles.Items[index].SubItems[ClassOptions.RENAME_COL_NEWNAME].Text = Path.GetFileName(sNewName);
        }
        catch (Exception)
        {
        }
        // The position advances even when a name fails, so the numbering index always equals the
        // file index.
        ++position;
      }
    }

    /// <summary>
    /// Copies the renaming settings into the controls. Detail values are loaded only when their
    /// section is enabled; otherwise the controls keep their designer defaults. Start and end
    /// positions count as set only when greater than CLASSREN_NONEVAL, and that decides both the
    /// checkbox and whether the edit box gets a number or is left empty.
    /// </summary>
    private void GetRenamingSettings()
    {
      this.ChkFileName.Checked = this.m_tRenaming.m_bRenameByName;
      if (this.m_tRenaming.m_bRenameByName)
      {
        this.CbbFileName.Items.Clear();
        // Saved names are appended (bOnTop false), so the stored order is kept and the designer's
        // sample names are replaced.
        for (Int32 index = 0; index < ClassRenaming.CLASSREN_MAXNAMES; ++index)
          this.AddRecentName(this.m_tRenaming.m_saRenameByNameNewName[index], false);
        // The selection is cleared first so that the saved value is shown as free text even if it
        // is not one of the items.
        this.CbbFileName.SelectedIndex = -1;
        this.CbbFileName.Text = this.m_tRenaming.m_sRenameByNameNewName;
        this.ChkNumber.Checked = this.m_tRenaming.m_bRenameByNumber;
        if (this.m_tRenaming.m_bRenameByNumber)
        {
          this.EdtNumberStart.Text = this.m_tRenaming.m_sRenameByNumberStart;
          this.UpdNumberDigits.Value = this.m_tRenaming.m_iRenameByNumberDigits;
          this.EdtNumberFill.Text = this.m_tRenaming.m_sRenameByNumberFill;
          this.EdtNumberRadix.Text = this.m_tRenaming.m_iRenameByNumberRadix.ToString();
        }
        this.ChkDate.Checked = this.m_tRenaming.m_bRenameByDate;
        if (this.m_tRenaming.m_bRenameByDate)
        {
          this.CbbDate.SelectedIndex = -1;
          this.CbbDate.Text = this.m_tRenaming.m_sRenameByDateFormat;
        }
        this.ChkOldName.Checked = this.m_tRenaming.m_bRenameByOldName;
        if (this.m_tRenaming.m_bRenameByOldName)
        {
          this.ChkOldNameStart.Checked = this.m_tRenaming.m_iRenameByOldNameStart > ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkOldNameStart.Checked)
            this.EdtOldNameStart.Text = this.m_tRenaming.m_iRenameByOldNameStart.ToString();
          else
            this.EdtOldNameStart.Text = "";
          this.ChkOldNameEnd.Checked = this.m_tRenaming.m_iRenameByOldNameEnd > ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkOldNameEnd.Checked)
            this.EdtOldNameEnd.Text = this.m_tRenaming.m_iRenameByOldNameEnd.ToString();
          else
            this.EdtOldNameEnd.Text = "";
        }
        this.ChkFolder.Checked = this.m_tRenaming.m_bRenameByFolder;
        if (this.m_tRenaming.m_bRenameByFolder)
        {
          this.ChkFolderStart.Checked = this.m_tRenaming.m_iRenameByFolderStart > ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkFolderStart.Checked)
            this.EdtFolderStart.Text = this.m_tRenaming.m_iRenameByFolderStart.ToString();
          else
            this.EdtFolderStart.Text = "";
          this.ChkFolderEnd.Checked = this.m_tRenaming.m_iRenameByFolderEnd > ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkFolderEnd.Checked)
            this.EdtFolderEnd.Text = this.m_tRenaming.m_iRenameByFolderEnd.ToString();
          else
            this.EdtFolderEnd.Text = "";
        }
        this.CbbOrder.SelectedIndex = -1;
        this.CbbOrder.Text = this.m_tRenaming.m_sRenameNameOrder;
      }
      this.ChkFileType.Checked = this.m_tRenaming.m_bRenameByType;
      if (this.m_tRenaming.m_bRenameByType)
      {
        this.CbbFileType.SelectedIndex = -1;
        this.CbbFileType.Text = this.m_tRenaming.m_sRenameByTypeNewType;
      }
      this.ChkFileFolder.Checked = this.m_tRenaming.m_bRenameByNewFolder;
      if (this.m_tRenaming.m_bRenameByNewFolder)
        this.EdtFileFolder.Text = this.m_tRenaming.m_sRenameByNewFolderName;
      this.ChkZIPToFile.Checked = this.m_tRenaming.m_bRenameToZIPFile;
      if (this.m_tRenaming.m_bRenameToZIPFile)
      {
        this.CbbZIPToFile.SelectedIndex = -1;
        this.CbbZIPToFile.Text = this.m_tRenaming.m_sRenameToZIPFileName;
      }
      this.ChkCase.Checked = this.m_tRenaming.m_bRenameByCase;
      if (this.m_tRenaming.m_bRenameByCase)
      {
        this.ChkCaseUpper.Checked = this.m_tRenaming.m_bRenameByCaseUpper;
        this.ChkCaseLower.Checked = !this.m_tRenaming.m_bRenameByCaseUpper;
        this.ChkCaseStart.Checked = this.m_tRenaming.m_iRenameByCaseStart > ClassRenaming.CLASSREN_NONEVAL;
        if (this.ChkCaseStart.Checked)
          this.EdtCaseStart.Text = this.m_tRenaming.m_iRenameByCaseStart.ToString();
        else
          this.EdtCaseStart.Text = "";
        this.ChkCaseEnd.Checked = this.m_tRenaming.m_iRenameByCaseEnd > ClassRenaming.CLASSREN_NONEVAL;
        if (this.ChkCaseEnd.Checked)
          this.EdtCaseEnd.Text = this.m_tRenaming.m_iRenameByCaseEnd.ToString();
        else
          this.EdtCaseEnd.Text = "";
      }
      this.ChkRemoveChars.Checked = this.m_tRenaming.m_bRenameByRemove;
      if (this.m_tRenaming.m_bRenameByRemove)
        this.EdtRemoveChars.Text = this.m_tRenaming.m_sRenameByRemoveChars;
      this.ChkReplace.Checked = this.m_tRenaming.m_bRenameByReplace;
      // When replace is disabled, the saved replace values are not loaded.
      if (!this.m_tRenaming.m_bRenameByReplace)
        return;
      this.CbbReplaceOldValue.Text = this.m_tRenaming.m_sRenameByReplaceOldValue;
      this.CbbReplaceNewValue.Text = this.m_tRenaming.m_sRenameByReplaceNewValue;
      this.ChkReplaceRegEx.Checked = this.m_tRenaming.m_bRenameByReplaceRegEx;
    }

    /// <summary>
    /// Mirror of GetRenamingSettings. Flags are always written, detail values only for enabled
    /// sections, so values from disabled sections remain as they were. Unchecked start or end boxes
    /// store CLASSREN_NONEVAL, and a start or end text that does not parse stores 0.
    /// </summary>
    private void SetRenamingSettings()
    {
      this.m_tRenaming.m_bRenameByName = this.ChkFileName.Checked;
      if (this.m_tRenaming.m_bRenameByName)
      {
        for (Int32 index = 0; index < ClassRenaming.CLASSREN_MAXNAMES; ++index)
        {
          if (index < this.CbbFileName.Items.Count)
            this.m_tRenaming.m_saRenameByNameNewName[index] = this.CbbFileName.Items[index].ToString();
          else
            this.m_tRenaming.m_saRenameByNameNewName[index] = "";
        }
        this.m_tRenaming.m_sRenameByNameNewName = this.CbbFileName.Text;
        this.m_tRenaming.m_bRenameByNumber = this.ChkNumber.Checked;
        if (this.m_tRenaming.m_bRenameByNumber)
        {
          this.m_tRenaming.m_sRenameByNumberStart = this.EdtNumberStart.Text;
          this.m_tRenaming.m_iRenameByNumberDigits = (Int32) this.UpdNumberDigits.Value;
          // A digit count of 0 or less is stored as 1.
          if (this.m_tRenaming.m_iRenameByNumberDigits <= 0)
            this.m_tRenaming.m_iRenameByNumberDigits = 1;
          this.m_tRenaming.m_sRenameByNumberFill = this.EdtNumberFill.Text;
          // A radix that does not parse, or that parses as 0, becomes 10: "abc" gives 10, while
          // "16" is stored as 16.
          Int32.TryParse(this.EdtNumberRadix.Text, out this.m_tRenaming.m_iRenameByNumberRadix);
          if (this.m_tRenaming.m_iRenameByNumberRadix == 0)
            this.m_tRenaming.m_iRenameByNumberRadix = 10;
        }
        this.m_tRenaming.m_bRenameByDate = this.ChkDate.Checked;
        if (this.m_tRenaming.m_bRenameByDate)
          this.m_tRenaming.m_sRenameByDateFormat = this.CbbDate.Text;
        this.m_tRenaming.m_bRenameByOldName = this.ChkOldName.Checked;
        if (this.m_tRenaming.m_bRenameByOldName)
        {
          if (this.ChkOldNameStart.Checked)
            Int32.TryParse(this.EdtOldNameStart.Text, out this.m_tRenaming.m_iRenameByOldNameStart);
          else
            this.m_tRenaming.m_iRenameByOldNameStart = ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkOldNameEnd.Checked)
            Int32.TryParse(this.EdtOldNameEnd.Text, out this.m_tRenaming.m_iRenameByOldNameEnd);
          else
            this.m_tRenaming.m_iRenameByOldNameEnd = ClassRenaming.CLASSREN_NONEVAL;
        }
        this.m_tRenaming.m_bRenameByFolder = this.ChkFolder.Checked;
        if (this.m_tRenaming.m_bRenameByFolder)
        {
          if (this.ChkFolderStart.Checked)
            Int32.TryParse(this.EdtFolderStart.Text, out this.m_tRenaming.m_iRenameByFolderStart);
          else
            this.m_tRenaming.m_iRenameByFolderStart = ClassRenaming.CLASSREN_NONEVAL;
          if (this.ChkFolderEnd.Checked)
            Int32.TryParse(this.EdtFolderEnd.Text, out this.m_tRenaming.m_iRenameByFolderEnd);
          else
            this.m_tRenaming.m_iRenameByFolderEnd = ClassRenaming.CLASSREN_NONEVAL;
        }
        this.m_tRenaming.m_sRenameNameOrder = this.CbbOrder.Text;
      }
      this.m_tRenaming.m_bRenameByType = this.ChkFileType.Checked;
      if (this.m_tRenaming.m_bRenameByType)
        this.m_tRenaming.m_sRenameByTypeNewType = this.CbbFileType.Text;
      this.m_tRenaming.m_bRenameByNewFolder = this.ChkFileFolder.Checked;
      if (this.m_tRenaming.m_bRenameByNewFolder)
        this.m_tRenaming.m_sRenameByNewFolderName = this.EdtFileFolder.Text;
      this.m_tRenaming.m_bRenameToZIPFile = this.ChkZIPToFile.Checked;
      if (this.m_tRenaming.m_bRenameToZIPFile)
        this.m_tRenaming.m_sRenameToZIPFileName = this.CbbZIPToFile.Text;
      this.m_tRenaming.m_bRenameByCase = this.ChkCase.Checked;
      if (this.m_tRenaming.m_bRenameByCase)
      {
        this.m_tRenaming.m_bRenameByCaseUpper = this.ChkCaseUpper.Checked;
        if (this.ChkCaseStart.Checked)
          Int32.TryParse(this.EdtCaseStart.Text, out this.m_tRenaming.m_iRenameByCaseStart);
        else
          this.m_tRenaming.m_iRenameByCaseStart = ClassRenaming.CLASSREN_NONEVAL;
        if (this.ChkCaseEnd.Checked)
          Int32.TryParse(this.EdtCaseEnd.Text, out this.m_tRenaming.m_iRenameByCaseEnd);
        else
          this.m_tRenaming.m_iRenameByCaseEnd = ClassRenaming.CLASSREN_NONEVAL;
      }
      this.m_tRenaming.m_bRenameByRemove = this.ChkRemoveChars.Checked;
      if (this.m_tRenaming.m_bRenameByRemove)
        this.m_tRenaming.m_sRenameByRemoveChars = this.EdtRemoveChars.Text;
      this.m_tRenaming.m_bRenameByReplace = this.ChkReplace.Checked;
      if (this.m_tRenaming.m_bRenameByReplace)
      {
        this.m_tRenaming.m_sRenameByReplaceOldValue = this.CbbReplaceOldValue.Text;
        this.m_tRenaming.m_sRenameByReplaceNewValue = this.CbbReplaceNewValue.Text;
        this.m_tRenaming.m_bRenameByReplaceRegEx = this.ChkReplaceRegEx.Checked;
      }
      // Manual names are taken from the memo lines only when there is one line per file; with 5
      // files and 4 lines, manual mode is switched off and the names come from the rules instead.
      if (this.m_tRenaming.m_bManualRenaming && this.m_tRenaming.m_slFiles.Count == this.MemNewNames.Lines.Length)
      {
        this.m_tRenaming.m_slManualFiles = new List<String>();
        for (Int32 index = 0; index < this.MemNewNames.Lines.Length; ++index)
          this.m_tRenaming.m_slManualFiles.Add(this.MemNewNames.Lines[index]);
      }
      else
        this.m_tRenaming.m_bManualRenaming = false;
    }

    /// <summary>
    /// Loads all captions through the language object with English fallbacks. The caption gets the
    /// file count in brackets, for example "Rename files [12]". The From/Until texts are reused for
    /// the folder and case ranges, and all edit buttons share one tooltip key.
    /// </summary>
    private void SetLanguage()
    {
      this.Text = this.m_tLanguage.EntryGetString("FrmRename.Caption", "Rename files");
      this.Text = this.Text + " [" + this.m_tRenaming.m_slFiles.Count.ToString() + "]";
      this.TabFileName.Text = this.m_tLanguage.EntryGetString("FrmRename.TabFileName", "Filename");
      this.TabTypeFolder.Text = this.m_tLanguage.EntryGetString("FrmRename.TabTypeFolder", "Type / folder");
      this.TabOptions.Text = this.m_tLanguage.EntryGetString("FrmRename.TabOptions", "Options");
      this.TabManualRename.Text = this.m_tLanguage.EntryGetString("FrmRename.TabManualRename", "Manual rename");
      this.ChkFileName.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkFileName", "Change filename");
      this.LblFileName.Text = this.m_tLanguage.EntryGetString("FrmRename.LblFileName", "New filename");
      this.ChkNumber.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkNumber", "Number files");
      this.LblNumberStart.Text = this.m_tLanguage.EntryGetString("FrmRename.LblNumberStart", "Start value");
      this.LblNumberDigits.Text = this.m_tLanguage.EntryGetString("FrmRename.LblNumberDigits", "Digits");
      this.LblNumberFill.Text = this.m_tLanguage.EntryGetString("FrmRename.LblNumberFill", "Fill with");
      this.LblNumberRadix.Text = this.m_tLanguage.EntryGetString("FrmRename.LblNumberRadix", "Radix");
      this.ChkDate.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkDate", "Include file date");
      this.LblDate.Text = this.m_tLanguage.EntryGetString("FrmRename.LblDate", "Format");
      this.ChkOldName.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkOldName", "Include old name");
      this.ChkOldNameStart.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkOldNameStart", "From");
      this.ChkOldNameEnd.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkOldNameEnd", "Until");
      this.ChkFolder.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkFolder", "Include folder");
      this.LblOrder.Text = this.m_tLanguage.EntryGetString("FrmRename.LblOrder", "Order");
      this.ChkFileType.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkFileType", "Change file type");
      this.LblFileType.Text = this.m_tLanguage.EntryGetString("FrmRename.LblFileType", "New file type");
      this.ChkFileFolder.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkFileFolder", "Change file folder");
      this.ChkZIPToFile.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkZIPToFile", "Add to ZIP file");
      this.BtnFileFolder.Text = this.m_tLanguage.EntryGetString("FrmRename.BtnFileFolder", "Select");
      this.ChkCase.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkCase", "Change letter case");
      this.ChkCaseUpper.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkCaseUpper", "Upper case");
      this.ChkCaseLower.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkCaseLower", "Lower case");
      this.ChkRemoveChars.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkRemoveChars", "Remove characters");
      this.ChkReplace.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkReplace", "Replace text");
      this.LblReplaceWith.Text = this.m_tLanguage.EntryGetString("FrmRename.LblReplaceWith", "with");
      this.ChkReplaceRegEx.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkReplaceRegEx", "Use regular expression");
      this.ChkConfirmChanges.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkConfirmChanges", "Confirm changes");
      this.LblOldNames.Text = this.m_tLanguage.EntryGetString("FrmRename.LblOldNames", "Old names");
      this.LblNewNames.Text = this.m_tLanguage.EntryGetString("FrmRename.LblNewNames", "New names");
      this.LisFiles.Columns[ClassOptions.RENAME_COL_OLDNAME].Text = this.m_tLanguage.EntryGetString("FrmRename.LisFiles0", "Old name");
      this.LisFiles.Columns[ClassOptions.RENAME_COL_NEWNAME].Text = this.m_tLanguage.EntryGetString("FrmRename.LisFiles1", "New name");
      this.ChkPreview.Text = this.m_tLanguage.EntryGetString("FrmRename.ChkPreview", "Preview");
      this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmRename.BtnOK", "OK");
      this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmRename.BtnCancel", "Cancel");
      this.BtnCheck.Text = this.m_tLanguage.EntryGetString("FrmRename.BtnCheck", "Check");
      this.m_sMRenamingWarning = this.m_tLanguage.EntryGetString("FrmRename.m_sMRenamingWarning", "{0} files might not be renamed.");
      this.ChkFolderStart.Text = this.ChkOldNameStart.Text;
      this.ChkFolderEnd.Text = this.ChkOldNameEnd.Text;
      this.ChkCaseStart.Text = this.ChkOldNameStart.Text;
      this.ChkCaseEnd.Text = this.ChkOldNameEnd.Text;
      this.TolTip.SetToolTip(this.BtnFileNameEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
      this.TolTip.SetToolTip(this.BtnDateEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
      this.TolTip.SetToolTip(this.BtnOrderEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
      this.TolTip.SetToolTip(this.BtnReplaceOldValueEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
      this.TolTip.SetToolTip(this.BtnReplaceNewValueEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
      this.TolTip.SetToolTip(this.BtnFileTypeEdit, this.m_tLanguage.EntryGetString("FrmRename.BtnFileNameEdit", "Edit values"));
    }

    /// <summary>
    /// Disposes the designer's component container, which holds the tooltip, and then the form
    /// itself.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-generated layout and wiring. Detail panels start hidden and are shown by their
    /// section checkboxes. Most value controls share CbbFileName_TextChanged to rerun the preview,
    /// the replace and remove checkboxes listen to CheckStateChanged, the case pair listens to
    /// Click, and ChkConfirmChanges and EdtFileFolder have no handler. OK and Cancel set the dialog
    /// result and serve as the accept and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.PnlTop = new Panel();
      this.TbcMain = new TabControl();
      this.TabFileName = new TabPage();
      this.PnlFileName = new Panel();
      this.BtnOrderEdit = new Button();
      this.BtnFileNameEdit = new Button();
      this.CbbOrder = new ComboBox();
      this.LblOrder = new Label();
      this.PnlFolder = new Panel();
      this.EdtFolderEnd = new TextBox();
      this.ChkFolderEnd = new CheckBox();
      this.ChkFolderStart = new CheckBox();
      this.EdtFolderStart = new TextBox();
      this.ChkFolder = new CheckBox();
      this.PnlOldName = new Panel();
      this.EdtOldNameEnd = new TextBox();
      this.ChkOldNameEnd = new CheckBox();
      this.ChkOldNameStart = new CheckBox();
      this.EdtOldNameStart = new TextBox();
      this.ChkOldName = new CheckBox();
      this.PnlDate = new Panel();
      this.BtnDateEdit = new Button();
      this.CbbDate = new ComboBox();
      this.LblDate = new Label();
      this.ChkDate = new CheckBox();
      this.PnlNumber = new Panel();
      this.UpdNumberDigits = new NumericUpDown();
      this.EdtNumberRadix = new TextBox();
      this.LblNumberRadix = new Label();
      this.EdtNumberFill = new TextBox();
      this.LblNumberFill = new Label();
      this.LblNumberDigits = new Label();
      this.EdtNumberStart = new TextBox();
      this.LblNumberStart = new Label();
      this.ChkNumber = new CheckBox();
      this.CbbFileName = new ComboBox();
      this.LblFileName = new Label();
      this.ChkFileName = new CheckBox();
      this.TabTypeFolder = new TabPage();
      this.PnlZIPToFile = new Panel();
      this.LblZIPToFileName = new Label();
      this.CbbZIPToFile = new ComboBox();
      this.ChkZIPToFile = new CheckBox();
      this.PnlFileFolder = new Panel();
      this.BtnFileFolder = new Button();
      this.EdtFileFolder = new TextBox();
      this.ChkFileFolder = new CheckBox();
      this.PnlFileType = new Panel();
      this.BtnFileTypeEdit = new Button();
      this.CbbFileType = new ComboBox();
      this.LblFileType = new Label();
      this.ChkFileType = new CheckBox();
      this.TabOptions = new TabPage();
      this.ChkConfirmChanges = new CheckBox();
      this.PnlReplace = new Panel();
      this.BtnReplaceNewValueEdit = new Button();
      this.BtnReplaceOldValueEdit = new Button();
      this.CbbReplaceNewValue = new ComboBox();
      this.CbbReplaceOldValue = new ComboBox();
      this.ChkReplaceRegEx = new CheckBox();
      this.LblReplaceWith = new Label();
      this.ChkReplace = new CheckBox();
      this.EdtRemoveChars = new TextBox();
      this.ChkRemoveChars = new CheckBox();
      this.PnlCase = new Panel();
      this.EdtCaseEnd = new TextBox();
      this.ChkCaseEnd = new CheckBox();
      this.EdtCaseStart = new TextBox();
      this.ChkCaseStart = new CheckBox();
      this.ChkCaseLower = new CheckBox();
      this.ChkCaseUpper = new CheckBox();
      this.ChkCase = new CheckBox();
      this.TabManualRename = new TabPage();
      this.LblNewNames = new Label();
      this.MemNewNames = new TextBox();
      this.LblOldNames = new Label();
      this.MemOldNames = new TextBox();
      this.ChkPreview = new CheckBox();
      this.BtnOK = new Button();
      this.BtnCancel = new Button();
      this.BtnCheck = new Button();
      this.PnlButtons = new Panel();
      this.SptMain = new Splitter();
      this.PnlMain = new Panel();
      this.LisFiles = new ListView();
      this.ColOldName = new ColumnHeader();
      this.ColNewName = new ColumnHeader();
      this.FldBrowse = new FolderBrowserDialog();
      this.TolTip = new ToolTip(this.components);
      this.PnlTop.SuspendLayout();
      this.TbcMain.SuspendLayout();
      this.TabFileName.SuspendLayout();
      this.PnlFileName.SuspendLayout();
      this.PnlFolder.SuspendLayout();
      this.PnlOldName.SuspendLayout();
      this.PnlDate.SuspendLayout();
      this.PnlNumber.SuspendLayout();
      this.UpdNumberDigits.BeginInit();
      this.TabTypeFolder.SuspendLayout();
      this.PnlZIPToFile.SuspendLayout();
      this.PnlFileFolder.SuspendLayout();
      this.PnlFileType.SuspendLayout();
      this.TabOptions.SuspendLayout();
      this.PnlReplace.SuspendLayout();
      this.PnlCase.SuspendLayout();
      this.TabManualRename.SuspendLayout();
      this.PnlButtons.SuspendLayout();
      this.PnlMain.SuspendLayout();
      this.SuspendLayout();
      this.PnlTop.BackColor = Color.White;
      this.PnlTop.Controls.Add((Control) this.TbcMain);
      this.PnlTop.Dock = DockStyle.Top;
      this.PnlTop.Location = new Point(0, 0);
      this.PnlTop.MinimumSize = new Size(0, 335);
      this.PnlTop.Name = "PnlTop";
      this.PnlTop.Size = new Size(687, 335);
      this.PnlTop.TabIndex = 4;
      this.TbcMain.Controls.Add((Control) this.TabFileName);
      this.TbcMain.Controls.Add((Control) this.TabTypeFolder);
      this.TbcMain.Controls.Add((Control) this.TabOptions);
      this.TbcMain.Controls.Add((Control) this.TabManualRename);
      this.TbcMain.Dock = DockStyle.Fill;
      this.TbcMain.Location = new Point(0, 0);
      this.TbcMain.Name = "TbcMain";
      this.TbcMain.SelectedIndex = 0;
      this.TbcMain.Size = new Size(687, 335);
      this.TbcMain.TabIndex = 0;
      this.TbcMain.SelectedIndexChanged += new EventHandler(this.TbcMain_SelectedIndexChanged);
      this.TabFileName.BackColor = Color.White;
      this.TabFileName.Controls.Add((Control) this.PnlFileName);
      this.TabFileName.Controls.Add((Control) this.ChkFileName);
      this.TabFileName.Location = new Point(4, 24);
      this.TabFileName.Name = "TabFileName";
      this.TabFileName.Padding = new Padding(3);
      this.TabFileName.Size = new Size(679, 307);
      this.TabFileName.TabIndex = 0;
      this.TabFileName.Text = "File name";
      this.PnlFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.PnlFileName.Controls.Add((Control) this.BtnOrderEdit);
      this.PnlFileName.Controls.Add((Control) this.BtnFileNameEdit);
      this.PnlFileName.Controls.Add((Control) this.CbbOrder);
      this.PnlFileName.Controls.Add((Control) this.LblOrder);
      this.PnlFileName.Controls.Add((Control) this.PnlFolder);
      this.PnlFileName.Controls.Add((Control) this.ChkFolder);
      this.PnlFileName.Controls.Add((Control) this.PnlOldName);
      this.PnlFileName.Controls.Add((Control) this.ChkOldName);
      this.PnlFileName.Controls.Add((Control) this.PnlDate);
      this.PnlFileName.Controls.Add((Control) this.ChkDate);
      this.PnlFileName.Controls.Add((Control) this.PnlNumber);
      this.PnlFileName.Controls.Add((Control) this.ChkNumber);
      this.PnlFileName.Controls.Add((Control) this.CbbFileName);
      this.PnlFileName.Controls.Add((Control) this.LblFileName);
      this.PnlFileName.Location = new Point(8, 32);
      this.PnlFileName.Name = "PnlFileName";
      this.PnlFileName.Size = new Size(671, 275);
      this.PnlFileName.TabIndex = 1;
      this.PnlFileName.Visible = false;
      this.BtnOrderEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnOrderEdit.Location = new Point(634, 242);
      this.BtnOrderEdit.Name = "BtnOrderEdit";
      this.BtnOrderEdit.Size = new Size(30, 26);
      this.BtnOrderEdit.TabIndex = 13;
      this.BtnOrderEdit.Text = "...";
      this.BtnOrderEdit.UseVisualStyleBackColor = true;
      this.BtnOrderEdit.Click += new EventHandler(this.BtnOrderEdit_Click);
      this.BtnFileNameEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnFileNameEdit.Location = new Point(633, 7);
      this.BtnFileNameEdit.Name = "BtnFileNameEdit";
      this.BtnFileNameEdit.Size = new Size(30, 26);
      this.BtnFileNameEdit.TabIndex = 2;
      this.BtnFileNameEdit.Text = "...";
      this.BtnFileNameEdit.UseVisualStyleBackColor = true;
      this.BtnFileNameEdit.Click += new EventHandler(this.BtnFileNameEdit_Click);
      this.CbbOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.CbbOrder.FormattingEnabled = true;
      this.CbbOrder.Items.AddRange(new Object[8]
      {
        (Object) "<newname><oldname><folder><date><number>",
        (Object) "<oldname><newname><folder><date><number>",
        (Object) "<newname>(<oldname>)<folder><date><number>",
        (Object) "<oldname>(<newname>)<folder><date><number>",
        (Object) "<number><folder><date><newname><oldname>",
        (Object) "<number><folder><date><oldname><newname>",
        (Object) "<newname><number><date><folder><oldname>",
        (Object) "<oldname><number><date><folder><newname>"
      });
      this.CbbOrder.Location = new Point(141, 242);
      this.CbbOrder.Name = "CbbOrder";
      this.CbbOrder.Size = new Size(477, 23);
      this.CbbOrder.TabIndex = 12;
      this.CbbOrder.Text = "<newname><oldname><folder><date><number>";
      this.CbbOrder.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblOrder.AutoSize = true;
      this.LblOrder.Location = new Point(5, 245);
      this.LblOrder.Name = "LblOrder";
      this.LblOrder.Size = new Size(38, 15);
      this.LblOrder.TabIndex = 11;
      this.LblOrder.Text = "Order";
      this.PnlFolder.Controls.Add((Control) this.EdtFolderEnd);
      this.PnlFolder.Controls.Add((Control) this.ChkFolderEnd);
      this.PnlFolder.Controls.Add((Control) this.ChkFolderStart);
      this.PnlFolder.Controls.Add((Control) this.EdtFolderStart);
      this.PnlFolder.Location = new Point(342, 201);
      this.PnlFolder.Name = "PnlFolder";
      this.PnlFolder.Size = new Size(322, 33);
      this.PnlFolder.TabIndex = 10;
      this.PnlFolder.Visible = false;
      this.EdtFolderEnd.Location = new Point(254, 4);
      this.EdtFolderEnd.Name = "EdtFolderEnd";
      this.EdtFolderEnd.Size = new Size(34, 21);
      this.EdtFolderEnd.TabIndex = 4;
      this.EdtFolderEnd.Visible = false;
      this.EdtFolderEnd.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkFolderEnd.AutoSize = true;
      this.ChkFolderEnd.Location = new Point(156, 6);
      this.ChkFolderEnd.Name = "ChkFolderEnd";
      this.ChkFolderEnd.Size = new Size(51, 19);
      this.ChkFolderEnd.TabIndex = 3;
      this.ChkFolderEnd.Text = "Until";
      this.ChkFolderEnd.UseVisualStyleBackColor = true;
      this.ChkFolderEnd.CheckedChanged += new EventHandler(this.ChkFolderEnd_CheckedChanged);
      this.ChkFolderStart.AutoSize = true;
      this.ChkFolderStart.Location = new Point(19, 6);
      this.ChkFolderStart.Name = "ChkFolderStart";
      this.ChkFolderStart.Size = new Size(55, 19);
      this.ChkFolderStart.TabIndex = 2;
      this.ChkFolderStart.Text = "From";
      this.ChkFolderStart.UseVisualStyleBackColor = true;
      this.ChkFolderStart.CheckedChanged += new EventHandler(this.ChkFolderStart_CheckedChanged);
      this.EdtFolderStart.Location = new Point(116, 4);
      this.EdtFolderStart.Name = "EdtFolderStart";
      this.EdtFolderStart.Size = new Size(34, 21);
      this.EdtFolderStart.TabIndex = 1;
      this.EdtFolderStart.Visible = false;
      this.EdtFolderStart.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkFolder.BackColor = Color.Gold;
      this.ChkFolder.Location = new Point(345, 176);
      this.ChkFolder.Name = "ChkFolder";
      this.ChkFolder.Size = new Size(307, 22);
      this.ChkFolder.TabIndex = 9;
      this.ChkFolder.Text = "Integrate folder";
      this.ChkFolder.UseVisualStyleBackColor = false;
      this.ChkFolder.CheckedChanged += new EventHandler(this.ChkFolder_CheckedChanged);
      this.PnlOldName.Controls.Add((Control) this.EdtOldNameEnd);
      this.PnlOldName.Controls.Add((Control) this.ChkOldNameEnd);
      this.PnlOldName.Controls.Add((Control) this.ChkOldNameStart);
      this.PnlOldName.Controls.Add((Control) this.EdtOldNameStart);
      this.PnlOldName.Location = new Point(4, 201);
      this.PnlOldName.Name = "PnlOldName";
      this.PnlOldName.Size = new Size(322, 33);
      this.PnlOldName.TabIndex = 8;
      this.PnlOldName.Visible = false;
      this.EdtOldNameEnd.Location = new Point(254, 4);
      this.EdtOldNameEnd.Name = "EdtOldNameEnd";
      this.EdtOldNameEnd.Size = new Size(34, 21);
      this.EdtOldNameEnd.TabIndex = 4;
      this.EdtOldNameEnd.Visible = false;
      this.EdtOldNameEnd.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkOldNameEnd.AutoSize = true;
      this.ChkOldNameEnd.Location = new Point(156, 6);
      this.ChkOldNameEnd.Name = "ChkOldNameEnd";
      this.ChkOldNameEnd.Size = new Size(51, 19);
      this.ChkOldNameEnd.TabIndex = 3;
      this.ChkOldNameEnd.Text = "Until";
      this.ChkOldNameEnd.UseVisualStyleBackColor = true;
      this.ChkOldNameEnd.CheckedChanged += new EventHandler(this.ChkOldNameEnd_CheckedChanged);
      this.ChkOldNameStart.AutoSize = true;
      this.ChkOldNameStart.Location = new Point(19, 6);
      this.ChkOldNameStart.Name = "ChkOldNameStart";
      this.ChkOldNameStart.Size = new Size(55, 19);
      this.ChkOldNameStart.TabIndex = 2;
      this.ChkOldNameStart.Text = "From";
      this.ChkOldNameStart.UseVisualStyleBackColor = true;
      this.ChkOldNameStart.CheckedChanged += new EventHandler(this.ChkOldNameStart_CheckedChanged);
      this.EdtOldNameStart.Location = new Point(116, 4);
      this.EdtOldNameStart.Name = "EdtOldNameStart";
      this.EdtOldNameStart.Size = new Size(34, 21);
      this.EdtOldNameStart.TabIndex = 1;
      this.EdtOldNameStart.Visible = false;
      this.EdtOldNameStart.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkOldName.BackColor = Color.Gold;
      this.ChkOldName.Location = new Point(7, 176);
      this.ChkOldName.Name = "ChkOldName";
      this.ChkOldName.Size = new Size(312, 22);
      this.ChkOldName.TabIndex = 7;
      this.ChkOldName.Text = "Integrate old name";
      this.ChkOldName.UseVisualStyleBackColor = false;
      this.ChkOldName.CheckedChanged += new EventHandler(this.ChkOldName_CheckedChanged);
      this.PnlDate.Controls.Add((Control) this.BtnDateEdit);
      this.PnlDate.Controls.Add((Control) this.CbbDate);
      this.PnlDate.Controls.Add((Control) this.LblDate);
      this.PnlDate.Location = new Point(7, 134);
      this.PnlDate.Name = "PnlDate";
      this.PnlDate.Size = new Size(657, 36);
      this.PnlDate.TabIndex = 6;
      this.PnlDate.Visible = false;
      this.BtnDateEdit.Location = new Point(536, 7);
      this.BtnDateEdit.Name = "BtnDateEdit";
      this.BtnDateEdit.Size = new Size(30, 26);
      this.BtnDateEdit.TabIndex = 3;
      this.BtnDateEdit.Text = "...";
      this.BtnDateEdit.UseVisualStyleBackColor = true;
      this.BtnDateEdit.Click += new EventHandler(this.BtnDateEdit_Click);
      this.CbbDate.FormattingEnabled = true;
      this.CbbDate.Items.AddRange(new Object[11]
      {
        (Object) "d-M-y H.m.s",
        (Object) "yyyy_MM_dd",
        (Object) "yyyy_MM_dd_HH",
        (Object) "yyyy_MM_dd_HH_mm",
        (Object) "yyyy_MM_dd_HH_mm_ss",
        (Object) "yyyy-MM-dd",
        (Object) "yyyy-MM-dd HH.mm",
        (Object) "yyyy-MM-dd HH.mm.ss",
        (Object) "yyyyMMddHH",
        (Object) "yyyyMMddHHmm",
        (Object) "yyyyMMddHHmmss"
      });
      this.CbbDate.Location = new Point(198, 8);
      this.CbbDate.Name = "CbbDate";
      this.CbbDate.Size = new Size(327, 23);
      this.CbbDate.TabIndex = 1;
      this.CbbDate.Text = "yyyy-MM-dd HH.mm.ss";
      this.CbbDate.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblDate.AutoSize = true;
      this.LblDate.Location = new Point(5, 11);
      this.LblDate.Name = "LblDate";
      this.LblDate.Size = new Size(71, 15);
      this.LblDate.TabIndex = 0;
      this.LblDate.Text = "Date format";
      this.ChkDate.BackColor = Color.Gold;
      this.ChkDate.Location = new Point(7, 108);
      this.ChkDate.Name = "ChkDate";
      this.ChkDate.Size = new Size(312, 22);
      this.ChkDate.TabIndex = 5;
      this.ChkDate.Text = "Integrate file date";
      this.ChkDate.UseVisualStyleBackColor = false;
      this.ChkDate.CheckedChanged += new EventHandler(this.ChkDate_CheckedChanged);
      this.PnlNumber.Controls.Add((Control) this.UpdNumberDigits);
      this.PnlNumber.Controls.Add((Control) this.EdtNumberRadix);
      this.PnlNumber.Controls.Add((Control) this.LblNumberRadix);
      this.PnlNumber.Controls.Add((Control) this.EdtNumberFill);
      this.PnlNumber.Controls.Add((Control) this.LblNumberFill);
      this.PnlNumber.Controls.Add((Control) this.LblNumberDigits);
      this.PnlNumber.Controls.Add((Control) this.EdtNumberStart);
      this.PnlNumber.Controls.Add((Control) this.LblNumberStart);
      this.PnlNumber.Location = new Point(7, 64);
      this.PnlNumber.Name = "PnlNumber";
      this.PnlNumber.Size = new Size(657, 38);
      this.PnlNumber.TabIndex = 4;
      this.PnlNumber.Visible = false;
      this.UpdNumberDigits.Location = new Point(309, 8);
      this.UpdNumberDigits.Name = "UpdNumberDigits";
      this.UpdNumberDigits.Size = new Size(46, 21);
      this.UpdNumberDigits.TabIndex = 3;
      this.UpdNumberDigits.ValueChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.EdtNumberRadix.Location = new Point(608, 8);
      this.EdtNumberRadix.Name = "EdtNumberRadix";
      this.EdtNumberRadix.Size = new Size(29, 21);
      this.EdtNumberRadix.TabIndex = 7;
      this.EdtNumberRadix.Text = "10";
      this.EdtNumberRadix.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblNumberRadix.AutoSize = true;
      this.LblNumberRadix.Location = new Point(521, 11);
      this.LblNumberRadix.Name = "LblNumberRadix";
      this.LblNumberRadix.Size = new Size(39, 15);
      this.LblNumberRadix.TabIndex = 6;
      this.LblNumberRadix.Text = "Radix";
      this.EdtNumberFill.Location = new Point(474, 8);
      this.EdtNumberFill.MaxLength = 1;
      this.EdtNumberFill.Name = "EdtNumberFill";
      this.EdtNumberFill.Size = new Size(29, 21);
      this.EdtNumberFill.TabIndex = 5;
      this.EdtNumberFill.Text = "0";
      this.EdtNumberFill.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblNumberFill.AutoSize = true;
      this.LblNumberFill.Location = new Point(367, 11);
      this.LblNumberFill.Name = "LblNumberFill";
      this.LblNumberFill.Size = new Size(48, 15);
      this.LblNumberFill.TabIndex = 4;
      this.LblNumberFill.Text = "Fill with";
      this.LblNumberDigits.AutoSize = true;
      this.LblNumberDigits.Location = new Point(195, 11);
      this.LblNumberDigits.Name = "LblNumberDigits";
      this.LblNumberDigits.Size = new Size(38, 15);
      this.LblNumberDigits.TabIndex = 2;
      this.LblNumberDigits.Text = "Digits";
      this.EdtNumberStart.Location = new Point(134, 8);
      this.EdtNumberStart.Name = "EdtNumberStart";
      this.EdtNumberStart.Size = new Size(46, 21);
      this.EdtNumberStart.TabIndex = 1;
      this.EdtNumberStart.Text = "1";
      this.EdtNumberStart.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblNumberStart.AutoSize = true;
      this.LblNumberStart.Location = new Point(3, 11);
      this.LblNumberStart.Name = "LblNumberStart";
      this.LblNumberStart.Size = new Size(64, 15);
      this.LblNumberStart.TabIndex = 0;
      this.LblNumberStart.Text = "Start value";
      this.ChkNumber.BackColor = Color.Gold;
      this.ChkNumber.Location = new Point(7, 38);
      this.ChkNumber.Name = "ChkNumber";
      this.ChkNumber.Size = new Size(312, 22);
      this.ChkNumber.TabIndex = 3;
      this.ChkNumber.Text = "Number files";
      this.ChkNumber.UseVisualStyleBackColor = false;
      this.ChkNumber.CheckedChanged += new EventHandler(this.ChkNumber_CheckedChanged);
      this.CbbFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.CbbFileName.FormattingEnabled = true;
      this.CbbFileName.Items.AddRange(new Object[13]
      {
        (Object) "Animation",
        (Object) "Archive",
        (Object) "Audio",
        (Object) "Bitmap",
        (Object) "Document",
        (Object) "Listing",
        (Object) "Movie",
        (Object) "Picture",
        (Object) "Presentation",
        (Object) "Song",
        (Object) "Track",
        (Object) "Video",
        (Object) "Website"
      });
      this.CbbFileName.Location = new Point(198, 7);
      this.CbbFileName.Name = "CbbFileName";
      this.CbbFileName.Size = new Size(420, 23);
      this.CbbFileName.TabIndex = 1;
      this.CbbFileName.Text = "Picture";
      this.CbbFileName.SelectedIndexChanged += new EventHandler(this.CbbFileName_SelectedIndexChanged);
      this.CbbFileName.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.CbbFileName.Leave += new EventHandler(this.CbbFileName_Leave);
      this.LblFileName.AutoSize = true;
      this.LblFileName.Location = new Point(3, 10);
      this.LblFileName.Name = "LblFileName";
      this.LblFileName.Size = new Size(83, 15);
      this.LblFileName.TabIndex = 0;
      this.LblFileName.Text = "New filename";
      this.ChkFileName.BackColor = Color.Gold;
      this.ChkFileName.Location = new Point(8, 6);
      this.ChkFileName.Name = "ChkFileName";
      this.ChkFileName.Size = new Size(319, 22);
      this.ChkFileName.TabIndex = 0;
      this.ChkFileName.Text = "Change filename";
      this.ChkFileName.UseVisualStyleBackColor = false;
      this.ChkFileName.CheckedChanged += new EventHandler(this.ChkFileName_CheckedChanged);
      this.TabTypeFolder.Controls.Add((Control) this.PnlZIPToFile);
      this.TabTypeFolder.Controls.Add((Control) this.ChkZIPToFile);
      this.TabTypeFolder.Controls.Add((Control) this.PnlFileFolder);
      this.TabTypeFolder.Controls.Add((Control) this.ChkFileFolder);
      this.TabTypeFolder.Controls.Add((Control) this.PnlFileType);
      this.TabTypeFolder.Controls.Add((Control) this.ChkFileType);
      this.TabTypeFolder.Location = new Point(4, 24);
      this.TabTypeFolder.Name = "TabTypeFolder";
      this.TabTypeFolder.Padding = new Padding(3);
      this.TabTypeFolder.Size = new Size(679, 307);
      this.TabTypeFolder.TabIndex = 2;
      this.TabTypeFolder.Text = "Type / folder";
      this.TabTypeFolder.UseVisualStyleBackColor = true;
      this.PnlZIPToFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.PnlZIPToFile.Controls.Add((Control) this.LblZIPToFileName);
      this.PnlZIPToFile.Controls.Add((Control) this.CbbZIPToFile);
      this.PnlZIPToFile.Location = new Point(8, 200);
      this.PnlZIPToFile.Name = "PnlZIPToFile";
      this.PnlZIPToFile.Size = new Size(663, 67);
      this.PnlZIPToFile.TabIndex = 5;
      this.PnlZIPToFile.Visible = false;
      this.LblZIPToFileName.AutoSize = true;
      this.LblZIPToFileName.Location = new Point(3, 40);
      this.LblZIPToFileName.Name = "LblZIPToFileName";
      this.LblZIPToFileName.Size = new Size(16, 15);
      this.LblZIPToFileName.TabIndex = 14;
      this.LblZIPToFileName.Text = "...";
      this.CbbZIPToFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.CbbZIPToFile.FormattingEnabled = true;
      this.CbbZIPToFile.Items.AddRange(new Object[11]
      {
        (Object) "<newname>",
        (Object) "<folder>",
        (Object) "<oldname>",
        (Object) "<newname><oldname><folder><date>",
        (Object) "<oldname><newname><folder><date>",
        (Object) "<newname>(<oldname>)<folder><date>",
        (Object) "<oldname>(<newname>)<folder><date>",
        (Object) "<folder><date><newname><oldname>",
        (Object) "<folder><date><oldname><newname>",
        (Object) "<newname><date><folder><oldname>",
        (Object) "<oldname><date><folder><newname>"
      });
      this.CbbZIPToFile.Location = new Point(6, 5);
      this.CbbZIPToFile.Name = "CbbZIPToFile";
      this.CbbZIPToFile.Size = new Size(654, 23);
      this.CbbZIPToFile.TabIndex = 13;
      this.CbbZIPToFile.Text = "<newname>";
      this.CbbZIPToFile.TextChanged += new EventHandler(this.CbbZIPToFile_TextChanged);
      this.ChkZIPToFile.BackColor = Color.Gold;
      this.ChkZIPToFile.Location = new Point(8, 172);
      this.ChkZIPToFile.Name = "ChkZIPToFile";
      this.ChkZIPToFile.Size = new Size(319, 22);
      this.ChkZIPToFile.TabIndex = 4;
      this.ChkZIPToFile.Text = "ZIP to file";
      this.ChkZIPToFile.UseVisualStyleBackColor = false;
      this.ChkZIPToFile.CheckedChanged += new EventHandler(this.ChkZIPToFile_CheckedChanged);
      this.PnlFileFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.PnlFileFolder.Controls.Add((Control) this.BtnFileFolder);
      this.PnlFileFolder.Controls.Add((Control) this.EdtFileFolder);
      this.PnlFileFolder.Location = new Point(8, 115);
      this.PnlFileFolder.Name = "PnlFileFolder";
      this.PnlFileFolder.Size = new Size(663, 38);
      this.PnlFileFolder.TabIndex = 3;
      this.PnlFileFolder.Visible = false;
      this.BtnFileFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnFileFolder.Location = new Point(529, 6);
      this.BtnFileFolder.Name = "BtnFileFolder";
      this.BtnFileFolder.Size = new Size(120, 26);
      this.BtnFileFolder.TabIndex = 1;
      this.BtnFileFolder.Text = "Select";
      this.BtnFileFolder.UseVisualStyleBackColor = true;
      this.BtnFileFolder.Click += new EventHandler(this.BtnFileFolder_Click);
      this.EdtFileFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.EdtFileFolder.Location = new Point(6, 6);
      this.EdtFileFolder.Name = "EdtFileFolder";
      this.EdtFileFolder.Size = new Size(514, 21);
      this.EdtFileFolder.TabIndex = 0;
      this.ChkFileFolder.BackColor = Color.Gold;
      this.ChkFileFolder.Location = new Point(8, 87);
      this.ChkFileFolder.Name = "ChkFileFolder";
      this.ChkFileFolder.Size = new Size(319, 22);
      this.ChkFileFolder.TabIndex = 2;
      this.ChkFileFolder.Text = "Change file folder";
      this.ChkFileFolder.UseVisualStyleBackColor = false;
      this.ChkFileFolder.CheckedChanged += new EventHandler(this.ChkFileFolder_CheckedChanged);
      this.PnlFileType.Controls.Add((Control) this.BtnFileTypeEdit);
      this.PnlFileType.Controls.Add((Control) this.CbbFileType);
      this.PnlFileType.Controls.Add((Control) this.LblFileType);
      this.PnlFileType.Location = new Point(8, 34);
      this.PnlFileType.Name = "PnlFileType";
      this.PnlFileType.Size = new Size(520, 37);
      this.PnlFileType.TabIndex = 1;
      this.PnlFileType.Visible = false;
      this.BtnFileTypeEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnFileTypeEdit.Location = new Point(325, 6);
      this.BtnFileTypeEdit.Name = "BtnFileTypeEdit";
      this.BtnFileTypeEdit.Size = new Size(30, 26);
      this.BtnFileTypeEdit.TabIndex = 2;
      this.BtnFileTypeEdit.Text = "...";
      this.BtnFileTypeEdit.UseVisualStyleBackColor = true;
      this.BtnFileTypeEdit.Click += new EventHandler(this.BtnFileTypeEdit_Click);
      this.CbbFileType.FormattingEnabled = true;
      this.CbbFileType.Items.AddRange(new Object[47]
      {
        (Object) ".3gp",
        (Object) ".ace",
        (Object) ".avi",
        (Object) ".bmp",
        (Object) ".c",
        (Object) ".cdr",
        (Object) ".cpp",
        (Object) ".cpt",
        (Object) ".dll",
        (Object) ".doc",
        (Object) ".docx",
        (Object) ".eml",
        (Object) ".exe",
        (Object) ".gif",
        (Object) ".gz",
        (Object) ".h",
        (Object) ".htm",
        (Object) ".html",
        (Object) ".java",
        (Object) ".jpeg",
        (Object) ".jpg",
        (Object) ".m4a",
        (Object) ".mdb",
        (Object) ".mde",
        (Object) ".mov",
        (Object) ".mp3",
        (Object) ".mp4",
        (Object) ".mpeg",
        (Object) ".mpg",
        (Object) ".msg",
        (Object) ".odt",
        (Object) ".ogg",
        (Object) ".pdf",
        (Object) ".php",
        (Object) ".pps",
        (Object) ".ppt",
        (Object) ".pptx",
        (Object) ".rar",
        (Object) ".tar",
        (Object) ".txt",
        (Object) ".wav",
        (Object) ".wma",
        (Object) ".wmv",
        (Object) ".xls",
        (Object) ".xlsx",
        (Object) ".xml",
        (Object) ".zip"
      });
      this.CbbFileType.Location = new Point(189, 6);
      this.CbbFileType.Name = "CbbFileType";
      this.CbbFileType.Size = new Size(121, 23);
      this.CbbFileType.TabIndex = 1;
      this.CbbFileType.Text = ".jpg";
      this.CbbFileType.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblFileType.AutoSize = true;
      this.LblFileType.Location = new Point(3, 9);
      this.LblFileType.Name = "LblFileType";
      this.LblFileType.Size = new Size(76, 15);
      this.LblFileType.TabIndex = 0;
      this.LblFileType.Text = "New file type";
      this.ChkFileType.BackColor = Color.Gold;
      this.ChkFileType.Location = new Point(8, 6);
      this.ChkFileType.Name = "ChkFileType";
      this.ChkFileType.Size = new Size(319, 22);
      this.ChkFileType.TabIndex = 0;
      this.ChkFileType.Text = "Change file type";
      this.ChkFileType.UseVisualStyleBackColor = false;
      this.ChkFileType.CheckedChanged += new EventHandler(this.ChkFileType_CheckedChanged);
      this.TabOptions.Controls.Add((Control) this.ChkConfirmChanges);
      this.TabOptions.Controls.Add((Control) this.PnlReplace);
      this.TabOptions.Controls.Add((Control) this.ChkReplace);
      this.TabOptions.Controls.Add((Control) this.EdtRemoveChars);
      this.TabOptions.Controls.Add((Control) this.ChkRemoveChars);
      this.TabOptions.Controls.Add((Control) this.PnlCase);
      this.TabOptions.Controls.Add((Control) this.ChkCase);
      this.TabOptions.Location = new Point(4, 24);
      this.TabOptions.Name = "TabOptions";
      this.TabOptions.Padding = new Padding(3);
      this.TabOptions.Size = new Size(679, 307);
      this.TabOptions.TabIndex = 3;
      this.TabOptions.Text = "Options";
      this.TabOptions.UseVisualStyleBackColor = true;
      this.ChkConfirmChanges.BackColor = Color.Gold;
      this.ChkConfirmChanges.Location = new Point(8, 277);
      this.ChkConfirmChanges.Name = "ChkConfirmChanges";
      this.ChkConfirmChanges.Size = new Size(319, 22);
      this.ChkConfirmChanges.TabIndex = 20;
      this.ChkConfirmChanges.Text = "Confirm renaming";
      this.ChkConfirmChanges.UseVisualStyleBackColor = false;
      this.PnlReplace.Controls.Add((Control) this.BtnReplaceNewValueEdit);
      this.PnlReplace.Controls.Add((Control) this.BtnReplaceOldValueEdit);
      this.PnlReplace.Controls.Add((Control) this.CbbReplaceNewValue);
      this.PnlReplace.Controls.Add((Control) this.CbbReplaceOldValue);
      this.PnlReplace.Controls.Add((Control) this.ChkReplaceRegEx);
      this.PnlReplace.Controls.Add((Control) this.LblReplaceWith);
      this.PnlReplace.Location = new Point(8, 181);
      this.PnlReplace.Name = "PnlReplace";
      this.PnlReplace.Size = new Size(614, 90);
      this.PnlReplace.TabIndex = 19;
      this.PnlReplace.Visible = false;
      this.BtnReplaceNewValueEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnReplaceNewValueEdit.Location = new Point(512, 34);
      this.BtnReplaceNewValueEdit.Name = "BtnReplaceNewValueEdit";
      this.BtnReplaceNewValueEdit.Size = new Size(30, 26);
      this.BtnReplaceNewValueEdit.TabIndex = 4;
      this.BtnReplaceNewValueEdit.Text = "...";
      this.BtnReplaceNewValueEdit.UseVisualStyleBackColor = true;
      this.BtnReplaceNewValueEdit.Click += new EventHandler(this.BtnReplaceNewValueEdit_Click);
      this.BtnReplaceOldValueEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnReplaceOldValueEdit.Location = new Point(512, 5);
      this.BtnReplaceOldValueEdit.Name = "BtnReplaceOldValueEdit";
      this.BtnReplaceOldValueEdit.Size = new Size(30, 26);
      this.BtnReplaceOldValueEdit.TabIndex = 1;
      this.BtnReplaceOldValueEdit.Text = "...";
      this.BtnReplaceOldValueEdit.UseVisualStyleBackColor = true;
      this.BtnReplaceOldValueEdit.Click += new EventHandler(this.BtnReplaceOldValueEdit_Click);
      this.CbbReplaceNewValue.FormattingEnabled = true;
      this.CbbReplaceNewValue.Location = new Point(62, 34);
      this.CbbReplaceNewValue.Name = "CbbReplaceNewValue";
      this.CbbReplaceNewValue.Size = new Size(444, 23);
      this.CbbReplaceNewValue.TabIndex = 3;
      this.CbbReplaceNewValue.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.CbbReplaceOldValue.FormattingEnabled = true;
      this.CbbReplaceOldValue.Location = new Point(3, 5);
      this.CbbReplaceOldValue.Name = "CbbReplaceOldValue";
      this.CbbReplaceOldValue.Size = new Size(503, 23);
      this.CbbReplaceOldValue.TabIndex = 0;
      this.CbbReplaceOldValue.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkReplaceRegEx.AutoSize = true;
      this.ChkReplaceRegEx.Location = new Point(19, 64);
      this.ChkReplaceRegEx.Name = "ChkReplaceRegEx";
      this.ChkReplaceRegEx.Size = new Size(153, 19);
      this.ChkReplaceRegEx.TabIndex = 5;
      this.ChkReplaceRegEx.Text = "Use regular expression";
      this.ChkReplaceRegEx.UseVisualStyleBackColor = true;
      this.ChkReplaceRegEx.CheckedChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.LblReplaceWith.AutoSize = true;
      this.LblReplaceWith.Location = new Point(9, 37);
      this.LblReplaceWith.Name = "LblReplaceWith";
      this.LblReplaceWith.Size = new Size(29, 15);
      this.LblReplaceWith.TabIndex = 2;
      this.LblReplaceWith.Text = "with";
      this.ChkReplace.BackColor = Color.Gold;
      this.ChkReplace.Location = new Point(8, 153);
      this.ChkReplace.Name = "ChkReplace";
      this.ChkReplace.Size = new Size(319, 22);
      this.ChkReplace.TabIndex = 18;
      this.ChkReplace.Text = "Replace";
      this.ChkReplace.UseVisualStyleBackColor = false;
      this.ChkReplace.CheckStateChanged += new EventHandler(this.ChkReplace_CheckedChanged);
      this.EdtRemoveChars.Location = new Point(11, 122);
      this.EdtRemoveChars.Name = "EdtRemoveChars";
      this.EdtRemoveChars.Size = new Size(337, 21);
      this.EdtRemoveChars.TabIndex = 17;
      this.EdtRemoveChars.Visible = false;
      this.EdtRemoveChars.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkRemoveChars.BackColor = Color.Gold;
      this.ChkRemoveChars.Location = new Point(8, 94);
      this.ChkRemoveChars.Name = "ChkRemoveChars";
      this.ChkRemoveChars.Size = new Size(319, 22);
      this.ChkRemoveChars.TabIndex = 16;
      this.ChkRemoveChars.Text = "Remove characters";
      this.ChkRemoveChars.UseVisualStyleBackColor = false;
      this.ChkRemoveChars.CheckStateChanged += new EventHandler(this.ChkRemoveChars_CheckedChanged);
      this.PnlCase.Controls.Add((Control) this.EdtCaseEnd);
      this.PnlCase.Controls.Add((Control) this.ChkCaseEnd);
      this.PnlCase.Controls.Add((Control) this.EdtCaseStart);
      this.PnlCase.Controls.Add((Control) this.ChkCaseStart);
      this.PnlCase.Controls.Add((Control) this.ChkCaseLower);
      this.PnlCase.Controls.Add((Control) this.ChkCaseUpper);
      this.PnlCase.Location = new Point(8, 34);
      this.PnlCase.Name = "PnlCase";
      this.PnlCase.Size = new Size(614, 56);
      this.PnlCase.TabIndex = 15;
      this.PnlCase.Visible = false;
      this.EdtCaseEnd.Location = new Point(302, 26);
      this.EdtCaseEnd.Name = "EdtCaseEnd";
      this.EdtCaseEnd.Size = new Size(38, 21);
      this.EdtCaseEnd.TabIndex = 5;
      this.EdtCaseEnd.Visible = false;
      this.EdtCaseEnd.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkCaseEnd.AutoSize = true;
      this.ChkCaseEnd.Location = new Point(191, 28);
      this.ChkCaseEnd.Name = "ChkCaseEnd";
      this.ChkCaseEnd.Size = new Size(51, 19);
      this.ChkCaseEnd.TabIndex = 4;
      this.ChkCaseEnd.Text = "Until";
      this.ChkCaseEnd.UseVisualStyleBackColor = true;
      this.ChkCaseEnd.CheckedChanged += new EventHandler(this.ChkCaseEnd_CheckedChanged);
      this.EdtCaseStart.Location = new Point(130, 26);
      this.EdtCaseStart.Name = "EdtCaseStart";
      this.EdtCaseStart.Size = new Size(38, 21);
      this.EdtCaseStart.TabIndex = 3;
      this.EdtCaseStart.Visible = false;
      this.EdtCaseStart.TextChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.ChkCaseStart.AutoSize = true;
      this.ChkCaseStart.Location = new Point(19, 28);
      this.ChkCaseStart.Name = "ChkCaseStart";
      this.ChkCaseStart.Size = new Size(55, 19);
      this.ChkCaseStart.TabIndex = 2;
      this.ChkCaseStart.Text = "From";
      this.ChkCaseStart.UseVisualStyleBackColor = true;
      this.ChkCaseStart.CheckedChanged += new EventHandler(this.ChkCaseStart_CheckedChanged);
      this.ChkCaseLower.AutoSize = true;
      this.ChkCaseLower.Location = new Point(177, 3);
      this.ChkCaseLower.Name = "ChkCaseLower";
      this.ChkCaseLower.Size = new Size(86, 19);
      this.ChkCaseLower.TabIndex = 1;
      this.ChkCaseLower.Text = "Lowercase";
      this.ChkCaseLower.UseVisualStyleBackColor = true;
      this.ChkCaseLower.Click += new EventHandler(this.ChkCaseLower_Click);
      this.ChkCaseUpper.AutoSize = true;
      this.ChkCaseUpper.Location = new Point(3, 3);
      this.ChkCaseUpper.Name = "ChkCaseUpper";
      this.ChkCaseUpper.Size = new Size(86, 19);
      this.ChkCaseUpper.TabIndex = 0;
      this.ChkCaseUpper.Text = "Uppercase";
      this.ChkCaseUpper.UseVisualStyleBackColor = true;
      this.ChkCaseUpper.Click += new EventHandler(this.ChkCaseUpper_Click);
      this.ChkCase.BackColor = Color.Gold;
      this.ChkCase.Location = new Point(8, 6);
      this.ChkCase.Name = "ChkCase";
      this.ChkCase.Size = new Size(319, 22);
      this.ChkCase.TabIndex = 14;
      this.ChkCase.Text = "Change uppercase/lowercase";
      this.ChkCase.UseVisualStyleBackColor = false;
      this.ChkCase.CheckedChanged += new EventHandler(this.ChkCase_CheckedChanged);
      this.TabManualRename.BackColor = Color.White;
      this.TabManualRename.Controls.Add((Control) this.LblNewNames);
      this.TabManualRename.Controls.Add((Control) this.MemNewNames);
      this.TabManualRename.Controls.Add((Control) this.LblOldNames);
      this.TabManualRename.Controls.Add((Control) this.MemOldNames);
      this.TabManualRename.Location = new Point(4, 24);
      this.TabManualRename.Name = "TabManualRename";
      this.TabManualRename.Padding = new Padding(3);
      this.TabManualRename.Size = new Size(679, 307);
      this.TabManualRename.TabIndex = 1;
      this.TabManualRename.Text = "Manual renaming";
      this.LblNewNames.AutoSize = true;
      this.LblNewNames.Location = new Point(348, 9);
      this.LblNewNames.Name = "LblNewNames";
      this.LblNewNames.Size = new Size(73, 15);
      this.LblNewNames.TabIndex = 3;
      this.LblNewNames.Text = "New names";
      this.MemNewNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.MemNewNames.HideSelection = false;
      this.MemNewNames.Location = new Point(350, 29);
      this.MemNewNames.MaxLength = 2097152;
      this.MemNewNames.Multiline = true;
      this.MemNewNames.Name = "MemNewNames";
      this.MemNewNames.ScrollBars = ScrollBars.Vertical;
      this.MemNewNames.Size = new Size(323, 278);
      this.MemNewNames.TabIndex = 2;
      this.MemNewNames.WordWrap = false;
      this.MemNewNames.KeyDown += new KeyEventHandler(this.MemNewNames_KeyDown);
      this.LblOldNames.AutoSize = true;
      this.LblOldNames.Location = new Point(6, 9);
      this.LblOldNames.Name = "LblOldNames";
      this.LblOldNames.Size = new Size(67, 15);
      this.LblOldNames.TabIndex = 1;
      this.LblOldNames.Text = "Old names";
      this.MemOldNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.MemOldNames.Location = new Point(3, 29);
      this.MemOldNames.MaxLength = 2097152;
      this.MemOldNames.Multiline = true;
      this.MemOldNames.Name = "MemOldNames";
      this.MemOldNames.ScrollBars = ScrollBars.Vertical;
      this.MemOldNames.Size = new Size(341, 278);
      this.MemOldNames.TabIndex = 0;
      this.MemOldNames.WordWrap = false;
      this.ChkPreview.AutoSize = true;
      this.ChkPreview.Location = new Point(12, 12);
      this.ChkPreview.Name = "ChkPreview";
      this.ChkPreview.Size = new Size(69, 19);
      this.ChkPreview.TabIndex = 0;
      this.ChkPreview.Text = "Preview";
      this.ChkPreview.UseVisualStyleBackColor = true;
      this.ChkPreview.CheckedChanged += new EventHandler(this.CbbFileName_TextChanged);
      this.BtnOK.Anchor = AnchorStyles.Top;
      this.BtnOK.DialogResult = DialogResult.OK;
      this.BtnOK.Location = new Point(220, 7);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new Size(120, 26);
      this.BtnOK.TabIndex = 1;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      this.BtnCancel.Anchor = AnchorStyles.Top;
      this.BtnCancel.DialogResult = DialogResult.Cancel;
      this.BtnCancel.Location = new Point(346, 7);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new Size(120, 26);
      this.BtnCancel.TabIndex = 2;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      this.BtnCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.BtnCheck.Location = new Point(555, 6);
      this.BtnCheck.Name = "BtnCheck";
      this.BtnCheck.Size = new Size(120, 26);
      this.BtnCheck.TabIndex = 3;
      this.BtnCheck.Text = "Check";
      this.BtnCheck.UseVisualStyleBackColor = true;
      this.BtnCheck.Click += new EventHandler(this.BtnCheck_Click);
      this.PnlButtons.Controls.Add((Control) this.BtnCheck);
      this.PnlButtons.Controls.Add((Control) this.BtnCancel);
      this.PnlButtons.Controls.Add((Control) this.BtnOK);
      this.PnlButtons.Controls.Add((Control) this.ChkPreview);
      this.PnlButtons.Dock = DockStyle.Bottom;
      this.PnlButtons.Location = new Point(0, 401);
      this.PnlButtons.Name = "PnlButtons";
      this.PnlButtons.Size = new Size(687, 42);
      this.PnlButtons.TabIndex = 3;
      this.SptMain.Dock = DockStyle.Top;
      this.SptMain.Location = new Point(0, 335);
      this.SptMain.Name = "SptMain";
      this.SptMain.Size = new Size(687, 3);
      this.SptMain.TabIndex = 6;
      this.SptMain.TabStop = false;
      this.PnlMain.Controls.Add((Control) this.LisFiles);
      this.PnlMain.Dock = DockStyle.Fill;
      this.PnlMain.Location = new Point(0, 338);
      this.PnlMain.Name = "PnlMain";
      this.PnlMain.Size = new Size(687, 63);
      this.PnlMain.TabIndex = 7;
      this.LisFiles.Columns.AddRange(new ColumnHeader[2]
      {
        this.ColOldName,
        this.ColNewName
      });
      this.LisFiles.Dock = DockStyle.Fill;
      this.LisFiles.HideSelection = false;
      this.LisFiles.Location = new Point(0, 0);
      this.LisFiles.Name = "LisFiles";
      this.LisFiles.Size = new Size(687, 63);
      this.LisFiles.TabIndex = 0;
      this.LisFiles.UseCompatibleStateImageBehavior = false;
      this.LisFiles.View = View.Details;
      this.ColOldName.Text = "Old name";
      this.ColOldName.Width = 160;
      this.ColNewName.Text = "New name";
      this.ColNewName.Width = 160;
      this.AcceptButton = (IButtonControl) this.BtnOK;
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.CancelButton = (IButtonControl) this.BtnCancel;
      this.ClientSize = new Size(687, 443);
      this.Controls.Add((Control) this.PnlMain);
      this.Controls.Add((Control) this.SptMain);
      this.Controls.Add((Control) this.PnlTop);
      this.Controls.Add((Control) this.PnlButtons);
      this.Font = new Font("Microsoft Sans Serif", 9f);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(700, 470);
      this.Name = nameof (FrmRename);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "Rename files";
      this.FormClosing += new FormClosingEventHandler(this.FrmRename_FormClosing);
      this.Shown += new EventHandler(this.FrmRename_Shown);
      this.ResizeEnd += new EventHandler(this.FrmRename_ResizeEnd);
      this.Resize += new EventHandler(this.FrmRename_Resize);
      this.PnlTop.ResumeLayout(false);
      this.TbcMain.ResumeLayout(false);
      this.TabFileName.ResumeLayout(false);
      this.PnlFileName.ResumeLayout(false);
      this.PnlFileName.PerformLayout();
      this.PnlFolder.ResumeLayout(false);
      this.PnlFolder.PerformLayout();
      this.PnlOldName.ResumeLayout(false);
      this.PnlOldName.PerformLayout();
      this.PnlDate.ResumeLayout(false);
      this.PnlDate.PerformLayout();
      this.PnlNumber.ResumeLayout(false);
      this.PnlNumber.PerformLayout();
      this.UpdNumberDigits.EndInit();
      this.TabTypeFolder.ResumeLayout(false);
      this.PnlZIPToFile.ResumeLayout(false);
      this.PnlZIPToFile.PerformLayout();
      this.PnlFileFolder.ResumeLayout(false);
      this.PnlFileFolder.PerformLayout();
      this.PnlFileType.ResumeLayout(false);
      this.PnlFileType.PerformLayout();
      this.TabOptions.ResumeLayout(false);
      this.TabOptions.PerformLayout();
      this.PnlReplace.ResumeLayout(false);
      this.PnlReplace.PerformLayout();
      this.PnlCase.ResumeLayout(false);
      this.PnlCase.PerformLayout();
      this.TabManualRename.ResumeLayout(false);
      this.TabManualRename.PerformLayout();
      this.PnlButtons.ResumeLayout(false);
      this.PnlButtons.PerformLayout();
      this.PnlMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
