/*
 * Shows a dialog that edits the settings of a ClassArchiving session and previews the folder each
 * listed file would be moved to. The constructor fills the controls from the options and the
 * session while m_bLoading is set, so change handlers that reach DoPreview return early until
 * loading ends. Most control change events lead to DoPreview, which writes the controls back into
 * the session with SetArchivingSettings and then fills the New folder column from
 * GetArchivingName. BtnCheck_Click builds on that preview to flag targets that collide. When the
 * form closes, checkbox states, recent folders, window position and the archiving settings are
 * written back to the options and session objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.IO;
using System.IO.Compression;

namespace Archiver
{
	/// <summary>
	///  Dialog for archiving
	/// </summary>
	public class FrmArchive : Form
	{
		/// <summary>
		/// Source of every caption and message text, read in SetLanguage and handed on to the
		/// editor and message box dialogs.
		/// </summary>
		private ClassInit m_tLanguage;
		/// <summary>
		/// Options object shared with the caller; FormClosing and BtnOrderEdit_Click write into it
		/// directly.
		/// </summary>
		private ClassOptions m_tOptions;
		/// <summary>
		/// Color set obtained through CreateCopy from the options' colors, with the button panel
		/// added, and applied to this form.
		/// </summary>
		private ClassFormColors m_tFormColors;
		/// <summary>
		/// Session whose settings GetArchivingSettings reads into the controls and
		/// SetArchivingSettings writes back; the order of its m_slFiles matches the rows of
		/// LisFiles.
		/// </summary>
		private ClassArchiving m_tArchiving;
		private ImageList m_tImageList;

		/// <summary>
		/// Format string with a {0} slot for the number of warnings, loaded in SetLanguage and used
		/// by BtnCheck_Click.
		/// </summary>
		private string m_sMArchivingWarning;

		/// <summary>
		/// Set on maximize so that the next restore to normal size re-sizes the columns once.
		/// </summary>
		private bool m_bWasMaximized;
		/// <summary>
		/// While true, DoPreview and CbbFolder_SelectedIndexChanged return at once, so filling
		/// controls in code starts no preview or recent-list update.
		/// </summary>
		private bool m_bLoading;
		/// <summary>
		/// When true, the Shown handler closes the dialog with OK straight away.
		/// </summary>
		private bool m_bImmediateMode;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel PnlTop;
		private System.Windows.Forms.Panel PnlButtons;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.CheckBox ChkPreview;
		private System.Windows.Forms.Button BtnCheck;
		private System.Windows.Forms.Button BtnFolder;
		private System.Windows.Forms.ComboBox CbbFolder;
		private System.Windows.Forms.Label LblFolder;
		private System.Windows.Forms.FolderBrowserDialog FldBrowse;
		private System.Windows.Forms.Panel PnlFileDate;
		private System.Windows.Forms.CheckBox ChkFileDateSecond;
		private System.Windows.Forms.CheckBox ChkFileDateMinute;
		private System.Windows.Forms.CheckBox ChkFileDateHour;
		private System.Windows.Forms.CheckBox ChkFileDateDay;
		private System.Windows.Forms.CheckBox ChkFileDateMonth;
		private System.Windows.Forms.CheckBox ChkFileDateYear;
		private System.Windows.Forms.CheckBox ChkFileDate;
		private System.Windows.Forms.Panel PnlFileName;
		private System.Windows.Forms.TextBox EdtFileNameEnd;
		private System.Windows.Forms.CheckBox ChkFileNameEnd;
		private System.Windows.Forms.CheckBox ChkFileNameStart;
		private System.Windows.Forms.TextBox EdtFileNameStart;
		private System.Windows.Forms.CheckBox ChkFileName;
		private System.Windows.Forms.Panel PnlFileFolder;
		private System.Windows.Forms.TextBox EdtFileFolderEnd;
		private System.Windows.Forms.CheckBox ChkFileFolderEnd;
		private System.Windows.Forms.CheckBox ChkFileFolderStart;
		private System.Windows.Forms.TextBox EdtFileFolderStart;
		private System.Windows.Forms.CheckBox ChkFileFolder;
		private System.Windows.Forms.ComboBox CbbOrder;
		private System.Windows.Forms.Label LblOrder;
		private System.Windows.Forms.CheckBox ChkFileType;
		private System.Windows.Forms.CheckBox ChkRemoveSources;
		private System.Windows.Forms.CheckBox ChkConfirmChanges;
		private System.Windows.Forms.Panel PnlMain;
		private System.Windows.Forms.ListView LisFiles;
		private System.Windows.Forms.ColumnHeader ColFileName;
		private System.Windows.Forms.ColumnHeader ColOldFolder;
		private System.Windows.Forms.ColumnHeader ColNewFolder;
		private System.Windows.Forms.Button BtnOrderEdit;
		private System.Windows.Forms.ToolTip TolTip;
		private System.Windows.Forms.CheckBox ChkZIPToFile;
		private System.Windows.Forms.Panel PnlZIPToFile;
		private System.Windows.Forms.Label LblZIPToFileName;

		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="tFont">The font to use in the dialog.</param>
		/// <param name="tLanguage">The language to use for the dialog.</param>
		/// <param name="tArchiving">The archiving session to use.</param>
		/// <param name="tImageList">The image list to use.</param>
		public FrmArchive(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref ClassArchiving tArchiving, ImageList tImageList)
		{
			// Must run first so every control exists before the lines below touch it.
			InitializeComponent();
			Font = tFont;
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			// The form colors come from CreateCopy and then get the button panel added.
			m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
			m_tFormColors.AddButtonPanel(PnlButtons);
			m_tArchiving = tArchiving;
			m_tImageList = tImageList;
			// Restores the saved window position; the designer sets StartPosition to Manual so
			// that position is kept.
			m_tOptions.m_tPosArchiveForm.SetToForm(this);

			LisFiles.SmallImageList = m_tImageList;
			// DoubleBuffered is a protected property of Control, so it is switched on through
			// reflection to cut flicker when many rows are updated.
			LisFiles.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(LisFiles, true, null);

			m_bWasMaximized = false;
			m_bImmediateMode = false;

			m_bLoading = true;
			ChkConfirmChanges.Checked = m_tOptions.m_bArchiveConfirmChanges;
			ChkRemoveSources.Checked = m_tOptions.m_bArchiveRemoveSources;
			// UpdateFileList must run before any preview: DoPreview only works when LisFiles has
			// exactly one row per file in m_slFiles.
			SetLanguage();
			UpdateFileList();
			SizeListViewColumns();

			// The checkbox assignments in here raise CheckedChanged, which shows or hides the
			// sub-panels; their DoPreview calls return early because m_bLoading is still true.
			GetArchivingSettings();
			// Stored recent folders are appended in their stored order (bOnTop false), and empty
			// slots are skipped.
			for (int iFolder = 0; iFolder < m_tOptions.m_saArchivingFolders.Length; iFolder++)
			{
				if (m_tOptions.m_saArchivingFolders[iFolder] != "")
				{
					AddRecent(m_tOptions.m_saArchivingFolders[iFolder], false);
				}
			}
			m_bLoading = false;

			// Set after loading ends so that, when the stored preview flag is true, the
			// CheckedChanged event runs the first preview with all settings in place.
			ChkPreview.Checked = m_tOptions.m_bArchivePreview;

			m_tFormColors.AssignColorsToForm(this);

			// All header checkboxes take the "Header" custom color in place of the designer's
			// Gold.
			ChkFileDate.BackColor = m_tFormColors.GetCustomColor("Header");
			ChkFileName.BackColor = ChkFileDate.BackColor;
			ChkFileFolder.BackColor = ChkFileDate.BackColor;
			ChkFileType.BackColor = ChkFileDate.BackColor;
			ChkZIPToFile.BackColor = ChkFileDate.BackColor;
			ChkConfirmChanges.BackColor = ChkFileDate.BackColor;
			ChkRemoveSources.BackColor = ChkFileDate.BackColor;
		}

		/// <summary>
		///  Switches immediate mode on or off.
		/// </summary>
		/// <param name="bImmediateMode">immediate mode</param>
		public void SetImmediateMode(bool bImmediateMode)
		{
			// Must be called before the form is shown, because only the Shown handler reads this
			// flag.
			m_bImmediateMode = bImmediateMode;
		}

		/// <summary>
		///  Event at after showing. If in immediate mode close the form after showing.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void FrmArchive_Shown(object sender, EventArgs e)
		{
			// Immediate mode accepts the settings unseen. Confirm changes is forced on in both the
			// options and the checkbox, because FormClosing copies the checkbox back into the
			// options.
			if (m_bImmediateMode)
			{
				m_tOptions.m_bArchiveConfirmChanges = true;
				ChkConfirmChanges.Checked = true;
				// Setting DialogResult and calling Close raises FormClosing, which stores the
				// settings as for a normal OK.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		///  Event when closing.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void FrmArchive_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on OK and Cancel alike, so the options and the session are updated whichever
			// button closes the dialog.
			m_tOptions.m_bArchiveConfirmChanges = ChkConfirmChanges.Checked;
			m_tOptions.m_bArchiveRemoveSources = ChkRemoveSources.Checked;
			m_tOptions.m_bArchivePreview = ChkPreview.Checked;
			// Copies the combo entries into the array by index; the array needs at least as many
			// slots as the combo holds, and AddRecent caps that count at ARCHIVER_MAX_RECENT.
			for (int iFolder = 0; iFolder < CbbFolder.Items.Count; iFolder++)
			{
				m_tOptions.m_saArchivingFolders[iFolder] = CbbFolder.Items[iFolder].ToString();
			}
			m_tOptions.m_tPosArchiveForm.GetFromForm(this, false);
			// Writes the controls into the session even when preview was off and DoPreview never
			// did so.
			SetArchivingSettings();
		}

		/// <summary>
		///  Event if the form is being resized.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void FrmArchive_Resize(object sender, EventArgs e)
		{
			// ResizeEnd is not raised by maximize or restore, so those two state changes re-size
			// the columns here; resizes while minimized are ignored.
			if (WindowState == FormWindowState.Maximized)
			{
				m_bWasMaximized = true;
				SizeListViewColumns();
			}
			else if(WindowState != FormWindowState.Minimized &&  m_bWasMaximized)
			{
				m_bWasMaximized = false;
				SizeListViewColumns();
			}
		}

		/// <summary>
		///  Event if the resizing has ended.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void FrmArchive_ResizeEnd(object sender, System.EventArgs e)
		{
			// Re-sizes the columns after the user finishes dragging the window edge.
			SizeListViewColumns();
		}
		
		/// <summary>
		///  Event for browsing folders.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void BtnFolder_Click(object sender, System.EventArgs e)
		{
			// Starts the browser at the current folder only when the text names a folder that
			// exists.
			if(CbbFolder.Text != "" && Directory.Exists(CbbFolder.Text))
			{
				FldBrowse.SelectedPath = CbbFolder.Text;
			}
			if(FldBrowse.ShowDialog() == DialogResult.OK)
			{
				// Adds the separator so the entry has the same form as the folders
				// GetArchivingSettings and SetArchivingSettings store, and AddRecent's exact
				// string match finds duplicates.
				FldBrowse.SelectedPath = m_tOptions.AddPathSeparator(FldBrowse.SelectedPath);
				AddRecent(FldBrowse.SelectedPath, true);
				CbbFolder.Text = FldBrowse.SelectedPath;
			}
			// Runs even when the browser was cancelled; DoPreview itself returns if preview is
			// off.
			DoPreview();
		}

		/// <summary>
		///  Event for changes in the combobox.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void CbbFolder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skips selection changes caused by loading or by AddRecent editing the item list.
			if(m_bLoading)
			{
				return;
			}
			// Moves the chosen folder to the top of the recent list.
			AddRecent(CbbFolder.Text, true);
		}

		/// <summary>
		///  Event for changing file date option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileDate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each group checkbox shows its option panel only while the option is on; hidden
			// panels keep their values.
			PnlFileDate.Visible = ChkFileDate.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file name option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileName_CheckedChanged(object sender, System.EventArgs e)
		{
			PnlFileName.Visible = ChkFileName.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file name start option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileNameStart_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each From/Until checkbox shows its number box only while checked.
			EdtFileNameStart.Visible = ChkFileNameStart.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file name end option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileNameEnd_CheckedChanged(object sender, System.EventArgs e)
		{
			EdtFileNameEnd.Visible = ChkFileNameEnd.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file folder option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			PnlFileFolder.Visible = ChkFileFolder.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file folder start option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileFolderStart_CheckedChanged(object sender, System.EventArgs e)
		{
			EdtFileFolderStart.Visible = ChkFileFolderStart.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing file folder end option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkFileFolderEnd_CheckedChanged(object sender, System.EventArgs e)
		{
			EdtFileFolderEnd.Visible = ChkFileFolderEnd.Checked;
			DoPreview();
		}

		/// <summary>
		///  Event for changing zip to file option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkZIPToFile_CheckedChanged(object sender, System.EventArgs e)
		{
			// The file name label is refreshed only when the option is on; while it is off the
			// panel is hidden and the label keeps its last text.
			PnlZIPToFile.Visible = ChkZIPToFile.Checked;
			if (ChkZIPToFile.Checked)
			{
				// The name depends on the session's current settings, so DoPreview calls this
				// handler with null arguments after SetArchivingSettings to keep the label
				// current.
				string sZIPToFileName = m_tArchiving.GetZIPToFileName(m_tOptions.m_sPathSeparator);
				LblZIPToFileName.Text = sZIPToFileName;
			}
		}

		/// <summary>
		///  Event for the order edit.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void BtnOrderEdit_Click(object sender, System.EventArgs e)
		{
			FrmEditor tForm;
			// The defaults are passed as a separate list so the editor can offer them next to the
			// current order patterns.
			List<string> slDefaults = new List<string>(m_tOptions.m_tDefaults.GetArchiveOrderDefaults());

			tForm = new FrmEditor(Font, m_tLanguage, m_tOptions, m_tOptions.m_tDefaults.m_slArchiveOrders, slDefaults);
			if (tForm.ShowDialog() == DialogResult.OK)
			{
				// On OK the session-independent order list in the defaults is replaced and the
				// combo is refilled from it in the same order.
				m_tOptions.m_tDefaults.m_slArchiveOrders = tForm.GetEditorValues();
				CbbOrder.Items.Clear();
				for (int iOrder = 0; iOrder < m_tOptions.m_tDefaults.m_slArchiveOrders.Count; iOrder++)
				{
					CbbOrder.Items.Add(m_tOptions.m_tDefaults.m_slArchiveOrders[iOrder]);
				}
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			tForm.Dispose();
		}

		/// <summary>
		///  Event for the preview option.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void ChkPreview_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared handler: the designer also wires it to the order combo, the folder combo's
			// text, the file type and date checkboxes and the From/Until boxes, so any of those
			// edits reruns the preview.
			DoPreview();
		}

		/// <summary>
		///  Event for the check button.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void BtnCheck_Click(object sender, System.EventArgs e)
		{
			// The message box is created up front but only shown when at least one warning is
			// found.
			FrmMessageBox tBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
			string sOrgPath, sNewPath;
			string sMessage;
			int iWarnings = 0;

			// Refreshes the New folder column first; if preview is off, DoPreview returns early
			// and the check uses whatever the column already holds.
			DoPreview();
			for (int iCount = 0; iCount < LisFiles.Items.Count; iCount++)
			{
				// Every row starts with the non-warning icon, so icons from an earlier check are
				// cleared.
				LisFiles.Items[iCount].ImageIndex = m_tOptions.GetResultImageIndex(false);
				// Builds the full source path from the Old folder column plus the file name, and
				// the full target path the same way from the New folder column.
				sOrgPath = LisFiles.Items[iCount].SubItems[ClassOptions.ARCHIVE_COL_OLDFOLDER].Text;
				sOrgPath = m_tOptions.AddPathSeparator(sOrgPath) + LisFiles.Items[iCount].Text;
				sNewPath = LisFiles.Items[iCount].SubItems[ClassOptions.ARCHIVE_COL_NEWFOLDER].Text;
				sNewPath = m_tOptions.AddPathSeparator(sNewPath) + LisFiles.Items[iCount].Text;
				// A row is flagged when the file would stay where it is or when a file already
				// exists at the target.
				if (sOrgPath == sNewPath || File.Exists(sNewPath))
				{
					++iWarnings;
					LisFiles.Items[iCount].ImageIndex = m_tOptions.GetResultImageIndex(true);
				}
				else
				{

					// Otherwise the target is held in sOrgPath and compared with every other row's
					// target. For two rows both aimed at X\a.txt, each finds the other, so the
					// count rises by 2.
					sOrgPath = sNewPath;
					for (int iCompare = 0; iCompare < LisFiles.Items.Count; iCompare++)
					{
						if (iCompare != iCount)
						{
							sNewPath = LisFiles.Items[iCompare].SubItems[ClassOptions.ARCHIVE_COL_NEWFOLDER].Text;
							sNewPath = m_tOptions.AddPathSeparator(sNewPath) + LisFiles.Items[iCompare].Text;
							if (sOrgPath == sNewPath)
							{
								++iWarnings;
								LisFiles.Items[iCount].ImageIndex = m_tOptions.GetResultImageIndex(true);
								break;
							}
						}
					}
				}
			}
			// The count fills the {0} slot, e.g. 3 gives "3 files might no be archived." with the
			// default text.
			if(iWarnings > 0)
			{
				sMessage = string.Format(m_sMArchivingWarning, iWarnings);
				tBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_WARNING);
			}
		}

		/// <summary>
		///  Add a folder to the recent list.
		/// </summary>
		/// <param name="sFolder">The folder to add.</param>
		/// <param name="bOnTop">Add at the beginning?</param>
		private void AddRecent(string sFolder, bool bOnTop)
		{
			// Does nothing when recent folders are switched off or the folder is null or empty.
			if(m_tOptions.m_bDeactivateRecent || sFolder == null || sFolder == "")
			{
				return;
			}
			// Guards against the index and text changes below starting
			// CbbFolder_SelectedIndexChanged again or running a preview through TextChanged.
			m_bLoading = true;

			// Removes an exact, case-sensitive match first, so each folder appears at most once.
			for (int iExists = 0; iExists < CbbFolder.Items.Count; iExists++)
			{
				if(CbbFolder.Items[iExists].ToString() == sFolder)
				{
					CbbFolder.Items.RemoveAt(iExists);
					break;
				}
			}

			// User choices go to the top; folders loaded in the constructor are appended to keep
			// their stored order.
			if(bOnTop)
			{
				CbbFolder.Items.Insert(0, sFolder);
			}
			else
			{
				CbbFolder.Items.Add(sFolder);
			}
			// Only one entry was added, so dropping the last one restores the limit.
			if(CbbFolder.Items.Count > ClassOptions.ARCHIVER_MAX_RECENT)
			{
				CbbFolder.Items.RemoveAt(CbbFolder.Items.Count-1);
			}

			if(bOnTop)
			{
				CbbFolder.Text = sFolder;
			}
			// Clears the flag in every case, including when called from the constructor's loading
			// loop.
			m_bLoading = false;
		}

		/// <summary>
		///  Update the file list.
		/// </summary>
		private void UpdateFileList()
		{
			string sFile;
			ListViewItem tItem;

			// Builds one row per file in m_slFiles order, so row i always belongs to file i;
			// DoPreview and BtnCheck_Click rely on that.
			LisFiles.Items.Clear();
			for (int iFile = 0; iFile < m_tArchiving.m_slFiles.Count; iFile++)
			{
				sFile = m_tArchiving.m_slFiles[iFile];
				tItem = LisFiles.Items.Add(Path.GetFileName(sFile));
				tItem.SubItems.Add(Path.GetDirectoryName(sFile));  // old
				// The New folder cell starts empty and is filled by DoPreview.
				tItem.SubItems.Add("");                            // new
				// Files that no longer exist get the failed icon so the user sees them before
				// archiving.
				if (File.Exists(sFile))
				{
					tItem.ImageIndex = ClassOptions.IMAGE_INDEX_OK;
				}
				else
				{
					tItem.ImageIndex = ClassOptions.IMAGE_INDEX_FAILED;
				}
			}
		}

		/// <summary>
		///  Size the columns in the list based on window size.
		/// </summary>
		public void SizeListViewColumns()
		{
			int iListWidth;

			// Guards calls made before the options are assigned in the constructor.
			if (m_tOptions != null)
			{
				LisFiles.BeginUpdate();

				// Reserves a DPI-scaled 20 pixels and splits the rest 30/35/35. If
				// CalcDPIValue(20) gives 20 and the list is 684 wide, 664 remains and the columns
				// become 199, 232 and 232.
				iListWidth = LisFiles.Width - m_tOptions.CalcDPIValue(20);
				LisFiles.Columns[ClassOptions.ARCHIVE_COL_NAME].Width = (int)(iListWidth * 0.3);
				LisFiles.Columns[ClassOptions.ARCHIVE_COL_OLDFOLDER].Width = (int)(iListWidth * 0.35);
				LisFiles.Columns[ClassOptions.ARCHIVE_COL_NEWFOLDER].Width = (int)(iListWidth * 0.35);

				LisFiles.EndUpdate();
			}
		}

		/// <summary>
		///  Execute an archiving preview.
		/// </summary>
		private void DoPreview()
		{
			string sFile, sFilePath;
			string sTargetFolder;

			if(m_bLoading)
			{
				return;
			}
			// Skips the preview when it is switched off or when the rows no longer match the file
			// list one to one.
			if(!ChkPreview.Checked || LisFiles.Items.Count != m_tArchiving.m_slFiles.Count)
			{
				return;
			}
			// GetArchivingName reads the session, so the current control values must be written
			// into it first.
			SetArchivingSettings();

			if(ChkZIPToFile.Checked)
			{
				ChkZIPToFile_CheckedChanged(null, null);
			}
			for (int iFile = 0; iFile < m_tArchiving.m_slFiles.Count; iFile++)
			{
				sFile = m_tArchiving.m_slFiles[iFile];
				// The full target path for this file, computed from the session settings.
				sFilePath = m_tArchiving.GetArchivingName(sFile);
				try
				{
					// When the file path equals the folder text, the folder text is shown
					// unchanged; otherwise the folder part of the target path is used.
					if (sFile == CbbFolder.Text)
					{
						sTargetFolder = CbbFolder.Text;
					}
					else
					{
						sTargetFolder = Path.GetDirectoryName(sFilePath);
					}
				}
				catch (Exception)
				{
					// If extracting the folder throws, the source path is shown so the row still
					// gets a value.
					sTargetFolder = sFile;
				}
				LisFiles.Items[iFile].SubItems[ClassOptions.ARCHIVE_COL_NEWFOLDER].Text = sTargetFolder;
			}
		}

		/// <summary>
		///  Get the archiving settings.
		/// </summary>
		private void GetArchivingSettings()
		{
			// Clears the selection first so a selected item cannot replace the text set next.
			CbbFolder.SelectedIndex = -1;
			CbbFolder.Text = m_tArchiving.m_sBaseFolder;
			CbbFolder.Text = m_tOptions.AddPathSeparator(CbbFolder.Text);

			// Each sub-option is loaded only when its group is on; otherwise the sub-controls keep
			// their current state.
			ChkFileDate.Checked = m_tArchiving.m_bArchiveByDate;
			if (m_tArchiving.m_bArchiveByDate)
			{
				ChkFileDateYear.Checked = m_tArchiving.m_bArchiveByDateYear;
				ChkFileDateMonth.Checked = m_tArchiving.m_bArchiveByDateMonth;
				ChkFileDateDay.Checked = m_tArchiving.m_bArchiveByDateDay;
				ChkFileDateHour.Checked = m_tArchiving.m_bArchiveByDateHour;
				ChkFileDateMinute.Checked = m_tArchiving.m_bArchiveByDateMinute;
				ChkFileDateSecond.Checked = m_tArchiving.m_bArchiveByDateSecond;
			}

			ChkFileName.Checked = m_tArchiving.m_bArchiveByName;
			if (m_tArchiving.m_bArchiveByName)
			{
				// Values above CLASSARC_NONEVAL count as set: the box is ticked and the number
				// shown; otherwise the box is unticked and the text cleared.
				ChkFileNameStart.Checked = (m_tArchiving.m_iArchiveByNameStart > ClassArchiving.CLASSARC_NONEVAL);
				if (ChkFileNameStart.Checked)
				{
					EdtFileNameStart.Text = m_tArchiving.m_iArchiveByNameStart.ToString();
				}
				else
				{
					EdtFileNameStart.Text = "";
				}

				ChkFileNameEnd.Checked = (m_tArchiving.m_iArchiveByNameEnd > ClassArchiving.CLASSARC_NONEVAL);
				if (ChkFileNameEnd.Checked)
				{
					EdtFileNameEnd.Text = m_tArchiving.m_iArchiveByNameEnd.ToString();
				}
				else
				{
					EdtFileNameEnd.Text = "";
				}
			}

			ChkFileFolder.Checked = m_tArchiving.m_bArchiveByFolder;
			if(m_tArchiving.m_bArchiveByFolder)
			{
				ChkFileFolderStart.Checked = (m_tArchiving.m_iArchiveByFolderStart > ClassArchiving.CLASSARC_NONEVAL);
				if (ChkFileFolderStart.Checked)
				{
					EdtFileFolderStart.Text = m_tArchiving.m_iArchiveByFolderStart.ToString();
				}
				else
				{
					EdtFileFolderStart.Text = "";
				}

				ChkFileFolderEnd.Checked = (m_tArchiving.m_iArchiveByFolderEnd > ClassArchiving.CLASSARC_NONEVAL);
				if (ChkFileFolderEnd.Checked)
				{
					EdtFileFolderEnd.Text = m_tArchiving.m_iArchiveByFolderEnd.ToString();
				}
				else
				{
					EdtFileFolderEnd.Text = "";
				}
			}
			ChkFileType.Checked = m_tArchiving.m_bArchiveByType;

			ChkZIPToFile.Checked = m_tArchiving.m_bArchiveToZIPFile;

			// Same clearing of the selection before the order pattern text is set.
			CbbOrder.SelectedIndex = -1;
			CbbOrder.Text = m_tArchiving.m_sArchivePathOrder;
		}

		/// <summary>
		///  Set the archiving settings.
		/// </summary>
		private void SetArchivingSettings()
		{
			m_tArchiving.m_sBaseFolder = CbbFolder.Text;
			// If the typed folder does not exist and there are files, the folder of the first file
			// is used instead; with no files the typed text is kept.
			if (!Directory.Exists(m_tArchiving.m_sBaseFolder) && m_tArchiving.m_slFiles.Count > 0)
			{
				m_tArchiving.m_sBaseFolder = Path.GetDirectoryName(m_tArchiving.m_slFiles[0]);
			}
			// The stored base folder always ends with a path separator.
			m_tArchiving.m_sBaseFolder = m_tOptions.AddPathSeparator(m_tArchiving.m_sBaseFolder);

			m_tArchiving.m_bArchiveByDate = ChkFileDate.Checked;
			// Sub-settings are written only when their group is on, so a switched-off group keeps
			// its earlier values in the session.
			if (m_tArchiving.m_bArchiveByDate)
			{
				m_tArchiving.m_bArchiveByDateYear = ChkFileDateYear.Checked;
				m_tArchiving.m_bArchiveByDateMonth = ChkFileDateMonth.Checked;
				m_tArchiving.m_bArchiveByDateDay = ChkFileDateDay.Checked;
				m_tArchiving.m_bArchiveByDateHour = ChkFileDateHour.Checked;
				m_tArchiving.m_bArchiveByDateMinute = ChkFileDateMinute.Checked;
				m_tArchiving.m_bArchiveByDateSecond = ChkFileDateSecond.Checked;
			}

			m_tArchiving.m_bArchiveByName = ChkFileName.Checked;
			if (m_tArchiving.m_bArchiveByName)
			{
				if (ChkFileNameStart.Checked)
				{
					// int.TryParse sets the value to 0 when the text is not a number, so "abc" or
					// an empty box stores 0.
					int.TryParse(EdtFileNameStart.Text, out m_tArchiving.m_iArchiveByNameStart);
				}
				else
				{
					// CLASSARC_NONEVAL marks a bound that is not set, matching the test in
					// GetArchivingSettings.
					m_tArchiving.m_iArchiveByNameStart = ClassArchiving.CLASSARC_NONEVAL;
				}
				if (ChkFileNameEnd.Checked)
				{
					int.TryParse(EdtFileNameEnd.Text, out m_tArchiving.m_iArchiveByNameEnd);
				}
				else
				{
					m_tArchiving.m_iArchiveByNameEnd = ClassArchiving.CLASSARC_NONEVAL;
				}
			}

			m_tArchiving.m_bArchiveByFolder = ChkFileFolder.Checked;
			if (m_tArchiving.m_bArchiveByFolder)
			{
				if (ChkFileFolderStart.Checked)
				{
					int.TryParse(EdtFileFolderStart.Text, out m_tArchiving.m_iArchiveByFolderStart);
				}
				else
				{
					m_tArchiving.m_iArchiveByFolderStart = ClassArchiving.CLASSARC_NONEVAL;
				}
				if (ChkFileFolderEnd.Checked)
				{
					int.TryParse(EdtFileFolderEnd.Text, out m_tArchiving.m_iArchiveByFolderEnd);
				}
				else
				{
					m_tArchiving.m_iArchiveByFolderEnd = ClassArchiving.CLASSARC_NONEVAL;
				}
			}

			m_tArchiving.m_bArchiveByType  = ChkFileType.Checked;
			m_tArchiving.m_bArchiveToZIPFile = ChkZIPToFile.Checked;
			// The order pattern is taken as typed, whether picked from the list or edited.
			m_tArchiving.m_sArchivePathOrder = CbbOrder.Text;
		}

		/// <summary>
		///  Set the language to the form.
		/// </summary>
		private void SetLanguage()
		{
			// Each text is looked up by key, with the English text as fallback when the entry is
			// missing.
			Text = m_tLanguage.EntryGetString("FrmArchive.Caption", "Archive files");
			// Appends the file count, e.g. "Archive files [12]" for twelve files.
			Text = Text + " [" + m_tArchiving.m_slFiles.Count.ToString() + "]";
			LblFolder.Text = m_tLanguage.EntryGetString("FrmArchive.LblFolder", "Archiving location");
			BtnFolder.Text = m_tLanguage.EntryGetString("FrmArchive.BtnFolder", "Select");
			ChkFileDate.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDate", "Create sub-folders by file date");
			ChkFileDateYear.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateYear", "Each year");
			ChkFileDateMonth.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateMonth", "Each month");
			ChkFileDateDay.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateDay", "Each day");
			ChkFileDateHour.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateHour", "Each hour");
			ChkFileDateMinute.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateMinute", "Each minute");
			ChkFileDateSecond.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileDateSecond", "Each second");
			ChkFileName.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileName", "Create sub-folders by file name");
			ChkFileNameStart.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileNameStart", "From");
			ChkFileNameEnd.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileNameEnd", "Until");
			ChkFileFolder.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileFolder", "Create sub-folders by folder name");
			ChkFileType.Text = m_tLanguage.EntryGetString("FrmArchive.ChkFileType", "Create sub-folders by file type");
			LblOrder.Text = m_tLanguage.EntryGetString("FrmArchive.LblOrder", "Order");
			ChkZIPToFile.Text = m_tLanguage.EntryGetString("FrmArchive.ChkZIPToFile", "Add to ZIP file");
			ChkConfirmChanges.Text = m_tLanguage.EntryGetString("FrmArchive.ChkConfirmChanges", "Confirm changes");
			ChkRemoveSources.Text = m_tLanguage.EntryGetString("FrmArchive.ChkRemoveSources", "Remove source files");
			LisFiles.Columns[ClassOptions.ARCHIVE_COL_NAME].Text = m_tLanguage.EntryGetString("FrmArchive.LisFiles0", "Filename");
			LisFiles.Columns[ClassOptions.ARCHIVE_COL_OLDFOLDER].Text = m_tLanguage.EntryGetString("FrmArchive.LisFiles1", "Old folder");
			LisFiles.Columns[ClassOptions.ARCHIVE_COL_NEWFOLDER].Text = m_tLanguage.EntryGetString("FrmArchive.LisFiles2", "New folder");
			ChkPreview.Text = m_tLanguage.EntryGetString("FrmArchive.ChkPreview", "Preview");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmArchive.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmArchive.BtnCancel", "Cancel");
			BtnCheck.Text = m_tLanguage.EntryGetString("FrmArchive.BtnCheck", "Check");

			// Kept as a format string because BtnCheck_Click fills in the warning count later.
			m_sMArchivingWarning = m_tLanguage.EntryGetString("FrmArchive.m_sMArchivingWarning", "{0} files might no be archived.");

			// The folder From/Until checkboxes reuse the file name texts, so they have no entries
			// of their own.
			ChkFileFolderStart.Text = ChkFileNameStart.Text;
			ChkFileFolderEnd.Text = ChkFileNameEnd.Text;

			// The order edit button shows only "...", so its meaning is given as a tooltip.
			TolTip.SetToolTip(BtnOrderEdit, m_tLanguage.EntryGetString("FrmArchive.BtnOrderEdit", "Edit values"));

		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container, which holds the tooltip, is disposed only on explicit disposal, not
			// during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the form and its child controls.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			PnlTop = new System.Windows.Forms.Panel();
			ChkZIPToFile = new System.Windows.Forms.CheckBox();
			BtnOrderEdit = new Button();
			ChkRemoveSources = new System.Windows.Forms.CheckBox();
			ChkConfirmChanges = new System.Windows.Forms.CheckBox();
			CbbOrder = new System.Windows.Forms.ComboBox();
			LblOrder = new System.Windows.Forms.Label();
			ChkFileType = new System.Windows.Forms.CheckBox();
			PnlFileFolder = new System.Windows.Forms.Panel();
			EdtFileFolderEnd = new System.Windows.Forms.TextBox();
			ChkFileFolderEnd = new System.Windows.Forms.CheckBox();
			ChkFileFolderStart = new System.Windows.Forms.CheckBox();
			EdtFileFolderStart = new System.Windows.Forms.TextBox();
			ChkFileFolder = new System.Windows.Forms.CheckBox();
			PnlFileName = new System.Windows.Forms.Panel();
			EdtFileNameEnd = new System.Windows.Forms.TextBox();
			ChkFileNameEnd = new System.Windows.Forms.CheckBox();
			ChkFileNameStart = new System.Windows.Forms.CheckBox();
			EdtFileNameStart = new System.Windows.Forms.TextBox();
			ChkFileName = new System.Windows.Forms.CheckBox();
			PnlFileDate = new System.Windows.Forms.Panel();
			ChkFileDateSecond = new System.Windows.Forms.CheckBox();
			ChkFileDateMinute = new System.Windows.Forms.CheckBox();
			ChkFileDateHour = new System.Windows.Forms.CheckBox();
			ChkFileDateDay = new System.Windows.Forms.CheckBox();
			ChkFileDateMonth = new System.Windows.Forms.CheckBox();
			ChkFileDateYear = new System.Windows.Forms.CheckBox();
			ChkFileDate = new System.Windows.Forms.CheckBox();
			BtnFolder = new System.Windows.Forms.Button();
			CbbFolder = new System.Windows.Forms.ComboBox();
			LblFolder = new System.Windows.Forms.Label();
			PnlButtons = new System.Windows.Forms.Panel();
			BtnCheck = new System.Windows.Forms.Button();
			BtnCancel = new System.Windows.Forms.Button();
			BtnOK = new System.Windows.Forms.Button();
			ChkPreview = new System.Windows.Forms.CheckBox();
			FldBrowse = new System.Windows.Forms.FolderBrowserDialog();
			PnlMain = new System.Windows.Forms.Panel();
			LisFiles = new System.Windows.Forms.ListView();
			ColFileName = new System.Windows.Forms.ColumnHeader();
			ColOldFolder = new System.Windows.Forms.ColumnHeader();
			ColNewFolder = new System.Windows.Forms.ColumnHeader();
			TolTip = new System.Windows.Forms.ToolTip(components);
			PnlZIPToFile = new System.Windows.Forms.Panel();
			LblZIPToFileName = new System.Windows.Forms.Label();
			PnlTop.SuspendLayout();
			PnlFileFolder.SuspendLayout();
			PnlFileName.SuspendLayout();
			PnlFileDate.SuspendLayout();
			PnlButtons.SuspendLayout();
			PnlMain.SuspendLayout();
			PnlZIPToFile.SuspendLayout();
			SuspendLayout();
			// 
			// PnlTop
			// 
			PnlTop.BackColor = System.Drawing.Color.White;
			PnlTop.Controls.Add(PnlZIPToFile);
			PnlTop.Controls.Add(ChkZIPToFile);
			PnlTop.Controls.Add(BtnOrderEdit);
			PnlTop.Controls.Add(ChkRemoveSources);
			PnlTop.Controls.Add(ChkConfirmChanges);
			PnlTop.Controls.Add(CbbOrder);
			PnlTop.Controls.Add(LblOrder);
			PnlTop.Controls.Add(ChkFileType);
			PnlTop.Controls.Add(PnlFileFolder);
			PnlTop.Controls.Add(ChkFileFolder);
			PnlTop.Controls.Add(PnlFileName);
			PnlTop.Controls.Add(ChkFileName);
			PnlTop.Controls.Add(PnlFileDate);
			PnlTop.Controls.Add(ChkFileDate);
			PnlTop.Controls.Add(BtnFolder);
			PnlTop.Controls.Add(CbbFolder);
			PnlTop.Controls.Add(LblFolder);
			PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			PnlTop.Location = new System.Drawing.Point(0, 0);
			PnlTop.Name = "PnlTop";
			PnlTop.Size = new System.Drawing.Size(684, 325);
			PnlTop.TabIndex = 0;
			// 
			// ChkZIPToFile
			// 
			ChkZIPToFile.BackColor = System.Drawing.Color.Gold;
			ChkZIPToFile.Location = new System.Drawing.Point(15, 242);
			ChkZIPToFile.Name = "ChkZIPToFile";
			ChkZIPToFile.Size = new System.Drawing.Size(319, 22);
			ChkZIPToFile.TabIndex = 13;
			ChkZIPToFile.Text = "Zip to file";
			ChkZIPToFile.UseVisualStyleBackColor = false;
			ChkZIPToFile.CheckedChanged += new EventHandler(ChkZIPToFile_CheckedChanged);
			// 
			// BtnOrderEdit
			// 
			BtnOrderEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			BtnOrderEdit.Location = new System.Drawing.Point(643, 213);
			BtnOrderEdit.Name = "BtnOrderEdit";
			BtnOrderEdit.Size = new System.Drawing.Size(30, 25);
			BtnOrderEdit.TabIndex = 12;
			BtnOrderEdit.Text = "...";
			BtnOrderEdit.UseVisualStyleBackColor = true;
			BtnOrderEdit.Click += new EventHandler(BtnOrderEdit_Click);
			// 
			// ChkRemoveSources
			// 
			ChkRemoveSources.BackColor = System.Drawing.Color.Gold;
			ChkRemoveSources.Location = new System.Drawing.Point(353, 297);
			ChkRemoveSources.Name = "ChkRemoveSources";
			ChkRemoveSources.Size = new System.Drawing.Size(319, 22);
			ChkRemoveSources.TabIndex = 16;
			ChkRemoveSources.Text = "Remove source files";
			ChkRemoveSources.UseVisualStyleBackColor = false;
			// 
			// ChkConfirmChanges
			// 
			ChkConfirmChanges.BackColor = System.Drawing.Color.Gold;
			ChkConfirmChanges.Location = new System.Drawing.Point(15, 297);
			ChkConfirmChanges.Name = "ChkConfirmChanges";
			ChkConfirmChanges.Size = new System.Drawing.Size(319, 22);
			ChkConfirmChanges.TabIndex = 15;
			ChkConfirmChanges.Text = "Confirm changes";
			ChkConfirmChanges.UseVisualStyleBackColor = false;
			// 
			// CbbOrder
			// 
			CbbOrder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			CbbOrder.FormattingEnabled = true;
			CbbOrder.Items.AddRange(new object[] { "<y\\><m\\><d\\><h\\><n\\><s\\><name\\><folder\\><type\\>", "<name\\><y\\><m\\><d\\><h\\><n\\><s\\><folder\\><type\\>", "<name\\><type\\><y\\><m\\><d\\><h\\><n\\><s\\><folder\\>", "<type\\><name\\><y\\><m\\><d\\><h\\><n\\><s\\><type\\><folder\\>", "<y\\><y>-<m\\><m>-<d\\><h>_<n>_<s\\><name\\><type\\>", "<name\\><y\\><y>-<m\\><m>-<d\\><h>_<n>_<s\\><type\\>", "<name\\><type\\><y\\><y>-<m\\><m>-<d\\><h>_<n>_<s\\>" });
			CbbOrder.Location = new System.Drawing.Point(180, 213);
			CbbOrder.Name = "CbbOrder";
			CbbOrder.Size = new System.Drawing.Size(451, 23);
			CbbOrder.TabIndex = 11;
			CbbOrder.Text = "<y\\><m\\><d\\><h\\><n\\><s\\><name\\><folder\\><type\\>";
			CbbOrder.SelectedIndexChanged += new EventHandler(ChkPreview_CheckedChanged);
			CbbOrder.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// LblOrder
			// 
			LblOrder.AutoSize = true;
			LblOrder.Location = new System.Drawing.Point(12, 216);
			LblOrder.Name = "LblOrder";
			LblOrder.Size = new System.Drawing.Size(38, 15);
			LblOrder.TabIndex = 10;
			LblOrder.Text = "Order";
			// 
			// ChkFileType
			// 
			ChkFileType.BackColor = System.Drawing.Color.Gold;
			ChkFileType.Location = new System.Drawing.Point(15, 183);
			ChkFileType.Name = "ChkFileType";
			ChkFileType.Size = new System.Drawing.Size(319, 22);
			ChkFileType.TabIndex = 9;
			ChkFileType.Text = "Create sub-folders by file type";
			ChkFileType.UseVisualStyleBackColor = false;
			ChkFileType.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// PnlFileFolder
			// 
			PnlFileFolder.Controls.Add(EdtFileFolderEnd);
			PnlFileFolder.Controls.Add(ChkFileFolderEnd);
			PnlFileFolder.Controls.Add(ChkFileFolderStart);
			PnlFileFolder.Controls.Add(EdtFileFolderStart);
			PnlFileFolder.Location = new System.Drawing.Point(350, 147);
			PnlFileFolder.Name = "PnlFileFolder";
			PnlFileFolder.Size = new System.Drawing.Size(322, 32);
			PnlFileFolder.TabIndex = 8;
			PnlFileFolder.Visible = false;
			// 
			// EdtFileFolderEnd
			// 
			EdtFileFolderEnd.Location = new System.Drawing.Point(254, 4);
			EdtFileFolderEnd.Name = "EdtFileFolderEnd";
			EdtFileFolderEnd.Size = new System.Drawing.Size(34, 21);
			EdtFileFolderEnd.TabIndex = 3;
			EdtFileFolderEnd.Visible = false;
			EdtFileFolderEnd.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileFolderEnd
			// 
			ChkFileFolderEnd.AutoSize = true;
			ChkFileFolderEnd.Location = new System.Drawing.Point(156, 6);
			ChkFileFolderEnd.Name = "ChkFileFolderEnd";
			ChkFileFolderEnd.Size = new System.Drawing.Size(51, 19);
			ChkFileFolderEnd.TabIndex = 2;
			ChkFileFolderEnd.Text = "Until";
			ChkFileFolderEnd.UseVisualStyleBackColor = true;
			ChkFileFolderEnd.CheckedChanged += new EventHandler(ChkFileFolderEnd_CheckedChanged);
			// 
			// ChkFileFolderStart
			// 
			ChkFileFolderStart.AutoSize = true;
			ChkFileFolderStart.Location = new System.Drawing.Point(19, 6);
			ChkFileFolderStart.Name = "ChkFileFolderStart";
			ChkFileFolderStart.Size = new System.Drawing.Size(55, 19);
			ChkFileFolderStart.TabIndex = 0;
			ChkFileFolderStart.Text = "From";
			ChkFileFolderStart.UseVisualStyleBackColor = true;
			ChkFileFolderStart.CheckedChanged += new EventHandler(ChkFileFolderStart_CheckedChanged);
			// 
			// EdtFileFolderStart
			// 
			EdtFileFolderStart.Location = new System.Drawing.Point(116, 4);
			EdtFileFolderStart.Name = "EdtFileFolderStart";
			EdtFileFolderStart.Size = new System.Drawing.Size(34, 21);
			EdtFileFolderStart.TabIndex = 1;
			EdtFileFolderStart.Visible = false;
			EdtFileFolderStart.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileFolder
			// 
			ChkFileFolder.BackColor = System.Drawing.Color.Gold;
			ChkFileFolder.Location = new System.Drawing.Point(353, 122);
			ChkFileFolder.Name = "ChkFileFolder";
			ChkFileFolder.Size = new System.Drawing.Size(319, 22);
			ChkFileFolder.TabIndex = 7;
			ChkFileFolder.Text = "Create sub-folders by folder name";
			ChkFileFolder.UseVisualStyleBackColor = false;
			ChkFileFolder.CheckedChanged += new EventHandler(ChkFileFolder_CheckedChanged);
			// 
			// PnlFileName
			// 
			PnlFileName.Controls.Add(EdtFileNameEnd);
			PnlFileName.Controls.Add(ChkFileNameEnd);
			PnlFileName.Controls.Add(ChkFileNameStart);
			PnlFileName.Controls.Add(EdtFileNameStart);
			PnlFileName.Location = new System.Drawing.Point(12, 147);
			PnlFileName.Name = "PnlFileName";
			PnlFileName.Size = new System.Drawing.Size(322, 32);
			PnlFileName.TabIndex = 6;
			PnlFileName.Visible = false;
			// 
			// EdtFileNameEnd
			// 
			EdtFileNameEnd.Location = new System.Drawing.Point(254, 4);
			EdtFileNameEnd.Name = "EdtFileNameEnd";
			EdtFileNameEnd.Size = new System.Drawing.Size(34, 21);
			EdtFileNameEnd.TabIndex = 3;
			EdtFileNameEnd.Visible = false;
			EdtFileNameEnd.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileNameEnd
			// 
			ChkFileNameEnd.AutoSize = true;
			ChkFileNameEnd.Location = new System.Drawing.Point(156, 6);
			ChkFileNameEnd.Name = "ChkFileNameEnd";
			ChkFileNameEnd.Size = new System.Drawing.Size(51, 19);
			ChkFileNameEnd.TabIndex = 2;
			ChkFileNameEnd.Text = "Until";
			ChkFileNameEnd.UseVisualStyleBackColor = true;
			ChkFileNameEnd.CheckedChanged += new EventHandler(ChkFileNameEnd_CheckedChanged);
			// 
			// ChkFileNameStart
			// 
			ChkFileNameStart.AutoSize = true;
			ChkFileNameStart.Location = new System.Drawing.Point(19, 6);
			ChkFileNameStart.Name = "ChkFileNameStart";
			ChkFileNameStart.Size = new System.Drawing.Size(55, 19);
			ChkFileNameStart.TabIndex = 0;
			ChkFileNameStart.Text = "From";
			ChkFileNameStart.UseVisualStyleBackColor = true;
			ChkFileNameStart.CheckedChanged += new EventHandler(ChkFileNameStart_CheckedChanged);
			// 
			// EdtFileNameStart
			// 
			EdtFileNameStart.Location = new System.Drawing.Point(116, 4);
			EdtFileNameStart.Name = "EdtFileNameStart";
			EdtFileNameStart.Size = new System.Drawing.Size(34, 21);
			EdtFileNameStart.TabIndex = 1;
			EdtFileNameStart.Visible = false;
			EdtFileNameStart.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileName
			// 
			ChkFileName.BackColor = System.Drawing.Color.Gold;
			ChkFileName.Location = new System.Drawing.Point(15, 122);
			ChkFileName.Name = "ChkFileName";
			ChkFileName.Size = new System.Drawing.Size(319, 22);
			ChkFileName.TabIndex = 5;
			ChkFileName.Text = "Create sub-folders by file name";
			ChkFileName.UseVisualStyleBackColor = false;
			ChkFileName.CheckedChanged += new EventHandler(ChkFileName_CheckedChanged);
			// 
			// PnlFileDate
			// 
			PnlFileDate.Controls.Add(ChkFileDateSecond);
			PnlFileDate.Controls.Add(ChkFileDateMinute);
			PnlFileDate.Controls.Add(ChkFileDateHour);
			PnlFileDate.Controls.Add(ChkFileDateDay);
			PnlFileDate.Controls.Add(ChkFileDateMonth);
			PnlFileDate.Controls.Add(ChkFileDateYear);
			PnlFileDate.Location = new System.Drawing.Point(12, 64);
			PnlFileDate.Name = "PnlFileDate";
			PnlFileDate.Size = new System.Drawing.Size(619, 52);
			PnlFileDate.TabIndex = 4;
			PnlFileDate.Visible = false;
			// 
			// ChkFileDateSecond
			// 
			ChkFileDateSecond.AutoSize = true;
			ChkFileDateSecond.Location = new System.Drawing.Point(341, 28);
			ChkFileDateSecond.Name = "ChkFileDateSecond";
			ChkFileDateSecond.Size = new System.Drawing.Size(97, 19);
			ChkFileDateSecond.TabIndex = 5;
			ChkFileDateSecond.Text = "Each second";
			ChkFileDateSecond.UseVisualStyleBackColor = true;
			ChkFileDateSecond.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDateMinute
			// 
			ChkFileDateMinute.AutoSize = true;
			ChkFileDateMinute.Location = new System.Drawing.Point(181, 28);
			ChkFileDateMinute.Name = "ChkFileDateMinute";
			ChkFileDateMinute.Size = new System.Drawing.Size(95, 19);
			ChkFileDateMinute.TabIndex = 4;
			ChkFileDateMinute.Text = "Each minute";
			ChkFileDateMinute.UseVisualStyleBackColor = true;
			ChkFileDateMinute.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDateHour
			// 
			ChkFileDateHour.AutoSize = true;
			ChkFileDateHour.Location = new System.Drawing.Point(19, 28);
			ChkFileDateHour.Name = "ChkFileDateHour";
			ChkFileDateHour.Size = new System.Drawing.Size(82, 19);
			ChkFileDateHour.TabIndex = 3;
			ChkFileDateHour.Text = "Each hour";
			ChkFileDateHour.UseVisualStyleBackColor = true;
			ChkFileDateHour.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDateDay
			// 
			ChkFileDateDay.AutoSize = true;
			ChkFileDateDay.Location = new System.Drawing.Point(341, 3);
			ChkFileDateDay.Name = "ChkFileDateDay";
			ChkFileDateDay.Size = new System.Drawing.Size(76, 19);
			ChkFileDateDay.TabIndex = 2;
			ChkFileDateDay.Text = "Each day";
			ChkFileDateDay.UseVisualStyleBackColor = true;
			ChkFileDateDay.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDateMonth
			// 
			ChkFileDateMonth.AutoSize = true;
			ChkFileDateMonth.Location = new System.Drawing.Point(181, 3);
			ChkFileDateMonth.Name = "ChkFileDateMonth";
			ChkFileDateMonth.Size = new System.Drawing.Size(92, 19);
			ChkFileDateMonth.TabIndex = 1;
			ChkFileDateMonth.Text = "Each month";
			ChkFileDateMonth.UseVisualStyleBackColor = true;
			ChkFileDateMonth.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDateYear
			// 
			ChkFileDateYear.AutoSize = true;
			ChkFileDateYear.Location = new System.Drawing.Point(19, 3);
			ChkFileDateYear.Name = "ChkFileDateYear";
			ChkFileDateYear.Size = new System.Drawing.Size(80, 19);
			ChkFileDateYear.TabIndex = 0;
			ChkFileDateYear.Text = "Each year";
			ChkFileDateYear.UseVisualStyleBackColor = true;
			ChkFileDateYear.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// ChkFileDate
			// 
			ChkFileDate.BackColor = System.Drawing.Color.Gold;
			ChkFileDate.Location = new System.Drawing.Point(15, 41);
			ChkFileDate.Name = "ChkFileDate";
			ChkFileDate.Size = new System.Drawing.Size(319, 22);
			ChkFileDate.TabIndex = 3;
			ChkFileDate.Text = "Create sub-folders by file date";
			ChkFileDate.UseVisualStyleBackColor = false;
			ChkFileDate.CheckedChanged += new EventHandler(ChkFileDate_CheckedChanged);
			// 
			// BtnFolder
			// 
			BtnFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			BtnFolder.Location = new System.Drawing.Point(553, 6);
			BtnFolder.Name = "BtnFolder";
			BtnFolder.Size = new System.Drawing.Size(120, 26);
			BtnFolder.TabIndex = 2;
			BtnFolder.Text = "Select";
			BtnFolder.UseVisualStyleBackColor = true;
			BtnFolder.Click += new EventHandler(BtnFolder_Click);
			// 
			// CbbFolder
			// 
			CbbFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			CbbFolder.FormattingEnabled = true;
			CbbFolder.Location = new System.Drawing.Point(180, 6);
			CbbFolder.Name = "CbbFolder";
			CbbFolder.Size = new System.Drawing.Size(367, 23);
			CbbFolder.TabIndex = 1;
			CbbFolder.SelectedIndexChanged += new EventHandler(CbbFolder_SelectedIndexChanged);
			CbbFolder.TextChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// LblFolder
			// 
			LblFolder.AutoSize = true;
			LblFolder.Location = new System.Drawing.Point(12, 9);
			LblFolder.Name = "LblFolder";
			LblFolder.Size = new System.Drawing.Size(102, 15);
			LblFolder.TabIndex = 0;
			LblFolder.Text = "Archiving location";
			// 
			// PnlButtons
			// 
			PnlButtons.Controls.Add(BtnCheck);
			PnlButtons.Controls.Add(BtnCancel);
			PnlButtons.Controls.Add(BtnOK);
			PnlButtons.Controls.Add(ChkPreview);
			PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			PnlButtons.Location = new System.Drawing.Point(0, 389);
			PnlButtons.Name = "PnlButtons";
			PnlButtons.Size = new System.Drawing.Size(684, 42);
			PnlButtons.TabIndex = 1;
			// 
			// BtnCheck
			// 
			BtnCheck.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			BtnCheck.Location = new System.Drawing.Point(552, 7);
			BtnCheck.Name = "BtnCheck";
			BtnCheck.Size = new System.Drawing.Size(120, 26);
			BtnCheck.TabIndex = 3;
			BtnCheck.Text = "Check";
			BtnCheck.UseVisualStyleBackColor = true;
			BtnCheck.Click += new EventHandler(BtnCheck_Click);
			// 
			// BtnCancel
			// 
			BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			BtnCancel.Location = new System.Drawing.Point(345, 8);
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
			BtnOK.Location = new System.Drawing.Point(219, 8);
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
			ChkPreview.CheckedChanged += new EventHandler(ChkPreview_CheckedChanged);
			// 
			// PnlMain
			// 
			PnlMain.Controls.Add(LisFiles);
			PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			PnlMain.Location = new System.Drawing.Point(0, 325);
			PnlMain.Name = "PnlMain";
			PnlMain.Size = new System.Drawing.Size(684, 64);
			PnlMain.TabIndex = 3;
			// 
			// LisFiles
			// 
			LisFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColFileName, ColOldFolder, ColNewFolder });
			LisFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			LisFiles.HideSelection = false;
			LisFiles.Location = new System.Drawing.Point(0, 0);
			LisFiles.Name = "LisFiles";
			LisFiles.Size = new System.Drawing.Size(684, 64);
			LisFiles.TabIndex = 0;
			LisFiles.UseCompatibleStateImageBehavior = false;
			LisFiles.View = System.Windows.Forms.View.Details;
			// 
			// ColFileName
			// 
			ColFileName.Text = "Filename";
			ColFileName.Width = 120;
			// 
			// ColOldFolder
			// 
			ColOldFolder.Text = "Old folder";
			ColOldFolder.Width = 120;
			// 
			// ColNewFolder
			// 
			ColNewFolder.Text = "New Folder";
			ColNewFolder.Width = 120;
			// 
			// PnlZIPToFile
			// 
			PnlZIPToFile.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			PnlZIPToFile.Controls.Add(LblZIPToFileName);
			PnlZIPToFile.Location = new System.Drawing.Point(15, 270);
			PnlZIPToFile.Name = "PnlZIPToFile";
			PnlZIPToFile.Size = new System.Drawing.Size(657, 26);
			PnlZIPToFile.TabIndex = 14;
			// 
			// LblZIPToFileName
			// 
			LblZIPToFileName.AutoSize = true;
			LblZIPToFileName.Location = new System.Drawing.Point(13, 3);
			LblZIPToFileName.Name = "LblZIPToFileName";
			LblZIPToFileName.Size = new System.Drawing.Size(16, 15);
			LblZIPToFileName.TabIndex = 1;
			LblZIPToFileName.Text = "...";
			// 
			// FrmArchive
			// 
			AcceptButton = BtnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			CancelButton = BtnCancel;
			ClientSize = new System.Drawing.Size(684, 431);
			Controls.Add(PnlMain);
			Controls.Add(PnlButtons);
			Controls.Add(PnlTop);
			Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(700, 470);
			Name = "FrmArchive";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Archive files";
			FormClosing += new FormClosingEventHandler(FrmArchive_FormClosing);
			Shown += new EventHandler(FrmArchive_Shown);
			ResizeEnd += new EventHandler(FrmArchive_ResizeEnd);
			Resize += new EventHandler(FrmArchive_Resize);
			PnlTop.ResumeLayout(false);
			PnlTop.PerformLayout();
			PnlFileFolder.ResumeLayout(false);
			PnlFileFolder.PerformLayout();
			PnlFileName.ResumeLayout(false);
			PnlFileName.PerformLayout();
			PnlFileDate.ResumeLayout(false);
			PnlFileDate.PerformLayout();
			PnlButtons.ResumeLayout(false);
			PnlButtons.PerformLayout();
			PnlMain.ResumeLayout(false);
			PnlZIPToFile.ResumeLayout(false);
			PnlZIPToFile.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
	}


}
