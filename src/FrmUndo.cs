/*
 * Lists the undo files found in the log directory, shows the entries of the selected one, and
 * reverts or deletes them. The constructor runs SetLanguage before InitUndoFiles, because
 * selecting the first file fires CbbFiles_SelectedIndexChanged and LoadUndoFile, which build the
 * type label from the loaded strings. LoadUndoFile and BtnOK_Click each read the file on their own
 * through ClassUndo. OK sends each entry by operation type to UndoRenaming, UndoArchiving,
 * UndoDate or UndoFileTags, may patch the main window's ListView, and deletes the file when no
 * entry reports failure. The columns are rescaled at the end of an interactive resize, on
 * maximizing and on the first non-minimized resize after that, which m_bWasMaximized tracks.
 * Closing writes the confirmation choice and the window position back to the shared options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using static Archiver.ClassOptions;
using static Archiver.ClassUndo;
using static Archiver.FrmMessageBox;

namespace Archiver
{
    /// <summary>
    /// The form enables the undo of the changes to the files.
    /// </summary>
    /// 
    public class FrmUndo : Form
    {
        // ---------- members ------------

        // language 
        private ClassInit m_tLanguage;

        // access to shared values
        private ClassOptions m_tOptions;

        // form colors
        private ClassFormColors m_tFormColors;

        // command images
        private ImageList m_tImages;

        // the files that might be undone
        private List<string> m_slUndoFiles;

        // undo operation name
        private string m_sMTypeRename;
        /// <summary>
        /// SetLanguage fills these and the rename text, and LoadUndoFile puts one of them before
        /// the entry count in LblUndoType, e.g. three archive entries give 'Type: Archiving of
        /// files [3]'.
        /// </summary>
        private string m_sMTypeArchive;
        private string m_sMTypeFileDate;
        private string m_sMTypeFileTags;

        // undo question
        private string m_sMUndoQuest;

        // message for failed undo
        private string m_sMUndoFailed;

        // workaround due to missing resize bug
        private bool m_bWasMaximized;

        // interface listview in main form
        private ListView m_tLisFiles;

        // ---------- designer members ------------

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent creates and lays these out: PnlTop holds the file selector, both
        /// remove buttons, the type label and the confirmation box; PnlMain holds the entry list;
        /// PnlButtons holds OK and Cancel.
        /// </summary>
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Panel PnlTop;
        /// <summary>
        /// Holds file names only, in the same order as m_slUndoFiles; the handlers rebuild the full
        /// path by putting m_sLogDir in front of the selected text.
        /// </summary>
        private System.Windows.Forms.ComboBox CbbFiles;
        private System.Windows.Forms.Label LblUndo;
        private System.Windows.Forms.Button BtnRemoveAll;
        private System.Windows.Forms.Button BtnRemove;
        private System.Windows.Forms.Panel PnlMain;
        /// <summary>
        /// Shows one row per entry of the selected undo file (file name, old value, new value) with
        /// a status icon from the shared image list.
        /// </summary>
        private System.Windows.Forms.ListView LisUndo;
        private System.Windows.Forms.ColumnHeader ColFile;
        private System.Windows.Forms.ColumnHeader ColOldValue;
        private System.Windows.Forms.ColumnHeader ColNewValue;
        /// <summary>
        /// Its text is also the second placeholder of the confirmation question, so it must
        /// describe the file that is currently loaded.
        /// </summary>
        private System.Windows.Forms.Label LblUndoType;
        /// <summary>
        /// Starts from m_bUndoConfirmChanges and is written back to it on closing; when unchecked,
        /// OK reverts without asking.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkConfirmChanges;

        // ---------- constructor incl. initialization ------------

        /// <summary>
        /// The form constructor for the undo form.
        /// </summary>
        /// <param name="tFont">The font to use in the dialog.</param>
        /// <param name="tLanguage">The language instance to use.</param>
        /// <param name="tOptions">The property instance to access shared values.</param>
        /// <param name="tImageList">The images of the commands to display.</param>
        /// <param name="tLisFiles">The datagridview of main window to display results of undo.</param>
        /// 
        public FrmUndo(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ImageList tImageList, ref ListView tLisFiles)
        {
            // required for designer support
            InitializeComponent();

            // save parameter
            m_tLanguage = tLanguage;
            // m_tOptions is shared with the main form; this dialog reads the log directory and
            // charsets from it and writes back the confirmation choice and window position.
            m_tOptions = tOptions;

            // form colors with button panel
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();      // own copy of form color instance
            // This happens before AssignColorsToForm at the end of the constructor, which uses
            // this same color instance.
            m_tFormColors.AddButtonPanel(PnlButtons);                   // add button panel to trigger color change

            // access to images
            m_tImages = tImageList;

            // access to interface
            m_tLisFiles = tLisFiles;

            // initialize
            LisUndo.SmallImageList = m_tImages;

            // set the font of the form
            this.Font = tFont;

            // list of undo files in log directory
            m_slUndoFiles = new List<string>();

            // no resize bug
            m_bWasMaximized = false;

            // values
            ChkConfirmChanges.Checked = m_tOptions.m_bUndoConfirmChanges;

            // doublebufering on listview
            Type tType = LisUndo.GetType();
            // DoubleBuffered is a protected property of Control, so it is reached by reflection
            // with the NonPublic and Instance flags; turning it on for LisUndo cuts flicker while
            // rows are added and columns resized.
            PropertyInfo tPropertyInfo = tType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            tPropertyInfo.SetValue(LisUndo, true, null);

            // set location of form
            m_tOptions.m_tPosUndoForm.SetToForm(this);

            // set language text
            SetLanguage();

            // get files
            InitUndoFiles();

            // set colors
            m_tFormColors.AssignColorsToForm(this);
            // Set after AssignColorsToForm so that this value is the last one applied to the check
            // box, replacing its Gold design-time background.
            ChkConfirmChanges.BackColor = m_tFormColors.GetCustomColor("Header"); // same as header control
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        /// 
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and this branch is
            // skipped; the child controls are disposed by base.Dispose through the form's control
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ---------- event handler ------------

        /// <summary>
        /// Window dlosing of form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Form closing event args.</param>
        /// 
        private void FrmUndo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // remember change confirmation
            m_tOptions.m_bUndoConfirmChanges = ChkConfirmChanges.Checked;

            // get location of form
            m_tOptions.m_tPosUndoForm.GetFromForm(this, false);
        }

        /// <summary>
        /// Resize event of form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        /// 
        private void FrmUndo_Resize(object sender, EventArgs e)
        {
            // check if window was maximized
            if (WindowState == FormWindowState.Maximized)
            {
                // resize bug
                m_bWasMaximized = true;

                // columns
                SizeListViewColumns();

                // done
                return;
            }

            // check if windows state changed back from maximized
            if ((WindowState != FormWindowState.Minimized) && (m_bWasMaximized == true))
            {
                // resize bug
                m_bWasMaximized = false;

                // columns
                SizeListViewColumns();

                // done
                return;
            }
        }

        /// <summary>
        /// Interactive Resize Event of Form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        /// 
        private void FrmUndo_ResizeEnd(object sender, EventArgs e)
        {
            // columns
            SizeListViewColumns();
        }

        // ---------- helper ------------

        private void InitUndoFiles()
        {
            string[] saFiles = null;
            string sFileName = "";
            string sDirectory = m_tOptions.m_sLogDir;
            // The match in the loop below is a substring test on the full path, so any file whose
            // path contains this base name counts, whatever text or extension surrounds it.
            string sFixName = Path.GetFileNameWithoutExtension(ARCHIVER_UNDOFILE);

            // clear all
            CbbFiles.Items.Clear();
            // The selector, the path list and the entry view are emptied first, so a failed scan
            // or an empty directory leaves a blank dialog rather than stale entries.
            m_slUndoFiles.Clear();
            LisUndo.Items.Clear();
            // The '...' placeholder stays until LoadUndoFile finds a file with entries.
            LblUndoType.Text = "...";

            // get all files matching name pattern from log directory
            try
            {
                // loop over all files
                saFiles = Directory.GetFiles(sDirectory);
                // If the log directory is missing or unreadable, GetFiles throws before the loop;
                // the catch below then leaves m_slUndoFiles empty and the selector shows no files.
                foreach (string sItem in saFiles)
                {
                    // full path
                    sFileName = sItem;

                    // check if matches log file pattern
                    if (sFileName.Contains(sFixName) == true)
                    {
                        // save
                        m_slUndoFiles.Add(sFileName);
                    }
                }
            }
            catch (System.Exception)
            {
                // fail --> ignore
            }

            // sort descending by name with newest date first                    
            m_slUndoFiles.Sort(delegate (string a, string b) {
                // Negating CompareTo turns the ascending culture-aware order into a descending
                // one, so of two paths differing only in 01 versus 02, the 02 path comes first and
                // becomes index 0.
                return -1 * a.CompareTo(b);
            });

            // use list of undo files for combobox
            for (int i = 0; i < m_slUndoFiles.Count; i++)
            {
                // name only
                sFileName = Path.GetFileName(m_slUndoFiles[i]);

                // fill cbb
                CbbFiles.Items.Add(sFileName);
            }

            // select last = first item
            if (m_slUndoFiles.Count > 0)
            {
                // first
                CbbFiles.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs when the user picks a file and also when InitUndoFiles sets SelectedIndex to 0,
        /// which is how the first file is displayed when the dialog opens.
        /// </summary>
        private void CbbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is plain concatenation, so m_sLogDir must end with a directory separator to
            // match the paths returned by GetFiles. With no selection, Text is empty and the path
            // is the log directory itself, which File.Exists in LoadUndoFile rejects, leaving the
            // list cleared.
            string sFileName = m_tOptions.m_sLogDir + CbbFiles.Text;

            // load undo file
            LoadUndoFile(sFileName);
        }

        /// <summary>
        /// Deletes only the selected undo file and rebuilds the selector; BtnOK_Click also calls
        /// this after a run with no failures.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected, the path is the bare log directory, which fails File.Exists,
            // so nothing is deleted and only the lists are rebuilt.
            string sFileName = m_tOptions.m_sLogDir + CbbFiles.Text;

            //
            // remove
            //

            // delete file
            try
            {
                // If File.Delete throws, for example on a locked file, the catch swallows it and
                // InitUndoFiles is skipped, so the selector still lists the file.
                if (File.Exists(sFileName) == true)
                {
                    // delete
                    File.Delete(sFileName);
                }

                // update content
                InitUndoFiles();
            }
            catch (System.Exception)
            {
                // fail --> ignore
            }
        }

        /// <summary>
        /// After ClearAllUndo in the shared options, the log directory is rescanned so the selector
        /// shows whatever undo files remain.
        /// </summary>
        private void BtnRemoveAll_Click(object sender, EventArgs e)
        {
            // remove all undo files
            m_tOptions.ClearAllUndo();

            // update content
            InitUndoFiles();
        }

        /// <summary>
        /// Reverts every entry of the selected undo file. It reloads the file from disk rather than
        /// reusing the displayed rows, may ask for confirmation, counts failures, and deletes the
        /// file only when none are counted.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The message box is owned by this dialog and is used both for the confirmation
            // question and for the failure report.
            FrmMessageBox tBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this);
            // Reads the undo file with m_sCharset, as LoadUndoFile does, while the file operations
            // below use m_sCharsetInternal.
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            UndoAction tUndoAction;
            string sFileName;
            string sMessage;
            // iFails counts entries whose revert method returned false; bSuccess is reset to true
            // for each entry, so an entry whose type no branch handles counts as a success.
            int iFails = 0;
            bool bSuccess = true;

            // file name
            sFileName = m_tOptions.m_sLogDir + CbbFiles.Text;

            // check if file exists
            if (File.Exists(sFileName) == false)
            {
                // done
                return;
            }

            // message                        
            if (ChkConfirmChanges.Checked == true)
            {
                // {0} gets the undo file name and {1} the type label; with the default texts this
                // gives "Perform undo-file 'name' (Type: Renaming of files [3])?".
                sMessage = string.Format(m_sMUndoQuest, Path.GetFileName(sFileName), LblUndoType.Text);
                // Any answer other than Yes, including No and Cancel, returns before the buttons
                // are disabled or any entry is touched.
                if (tBox.DoMessageBox(sMessage, MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL) != MessageBoxResult.MBR_YES)
                {
                    // no 
                    return;
                }
            }

            // no buttons, list
            EnableButtons(false);

            // load the undo file
            if (tUndo.LoadFromFile(sFileName) == true)
            {
                // loop over all the undo objects
                for (int i = 0; i < tUndo.GetCount(); i++)
                {
                    // access undo action
                    tUndoAction = tUndo.GetUndoAction(i);

                    // reset
                    bSuccess = true;

                    // undo renaming
                    if (tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_RENAME)
                    {
                        // undo rename
                        bSuccess = UndoRenaming(tUndoAction.OldValue, tUndoAction.NewValue);
                    }

                    // undo archiving
                    if (tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_ARCHIVE)
                    {
                        // undo archiving
                        bSuccess = UndoArchiving(tUndoAction.OldValue, tUndoAction.NewValue);
                    }

                    // undo date
                    else if (tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_DATE)
                    {
                        // undo date
                        bSuccess = UndoDate(tUndoAction.FileName, tUndoAction.OldValue, tUndoAction.NewValue);
                    }

                    // undo tag
                    else if (tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_TAGS)
                    {
                        // undo tags
                        bSuccess = UndoFileTags(tUndoAction.FileName, tUndoAction.OldValue, tUndoAction.NewValue);
                    }

                    // check if succeeded
                    if (bSuccess == true)
                    {
                        // check if setting enabled
                        if ((m_tOptions.m_bUpdateAfterUndo == true) && ((tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_RENAME) || (tUndoAction.UndoOperation == ClassUndo.UNDO_OPERATION.UNDO_ARCHIVE)))
                        {
                            // loop over all entries, find new name
                            for (int j = 0; j < m_tLisFiles.Items.Count; j++)
                            {
                                // find entry
                                if (m_tLisFiles.Items[j].SubItems[ARCHIVER_COL_PATH].Text == tUndoAction.NewValue)
                                {
                                    // set old name
                                    m_tLisFiles.Items[j].SubItems[ARCHIVER_COL_PATH].Text = tUndoAction.OldValue;
                                    // The path column is matched by exact, case-sensitive equality
                                    // with NewValue. On a match it takes OldValue and the first
                                    // column takes that file name, so undoing a rename from
                                    // ...\b.txt to ...\b2.txt turns the row back to ...\b.txt and
                                    // b.txt.
                                    m_tLisFiles.Items[j].Text = Path.GetFileName(tUndoAction.OldValue);
                                    // Only the first matching row is updated for each entry; any
                                    // later row with the same path keeps the new name.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // count fail
                        iFails++;
                    }
                }
            } // loaded
            else
            {
                // an undo file that cannot be read counts as failed and is kept
                iFails++;
            }

            // buttons, list
            EnableButtons(true);

            // check if something failed
            if (iFails > 0)
            {
                // failed
                sMessage = string.Format(m_sMUndoFailed, iFails);
                // This is shown after the buttons are enabled again, and the undo file is kept so
                // the failed entries stay listed. With no failures, the else branch calls
                // BtnRemove_Click, which deletes the file and rescans.
                tBox.DoMessageBox(sMessage, MessageBoxType.MBT_ERROR);
            }
            else
            {
                // done - delete undo file
                BtnRemove_Click(sender, e);
            }
        }

        /// <summary>
        /// Renaming undo.
        /// </summary>
        /// <param name="sOldName">The original file name.</param>
        /// <param name="sNewName">The new renamed file name.</param>
        /// <returns>True ir succeeded.</returns>
        private bool UndoRenaming(string sOldName, string sNewName)
        {
            // Reverts by a CopyFile call from the current name back to the original name and
            // passes its result on as the entry's success; it differs from UndoArchiving only in
            // the fourth argument.
            ClassDirectory tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);

            // revert filename by rename
            return tDirectory.CopyFile(sNewName, sOldName, true, false, true, false);
        }

        /// <summary>
        /// Archiving undo.
        /// </summary>
        /// <param name="sOldPath">The original path.</param>
        /// <param name="sNewPath">The new path after archiving.</param>
        /// <returns>True ir succeeded.</returns>
        private bool UndoArchiving(string sOldPath, string sNewPath)
        {
            // Same CopyFile call as UndoRenaming, from the archived path back to the original
            // path, with the fourth argument set to true.
            ClassDirectory tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);

            // move back
            return tDirectory.CopyFile(sNewPath, sOldPath, true, true, true, false);
        }

        /// <summary>
        /// Undo the change of file dates.
        /// </summary>
        /// <param name="sFileName">The file to change.</param>
        /// <param name="sOldDates">The combined old dates.</param>
        /// <param name="sNewDates">The combined new dates.</param>
        /// <returns>True ir succeeded.</returns>
        private bool UndoDate(string sFileName, string sOldDates, string sNewDates)
        {
            // These locals start at DateTime.MinValue and are filled by reference. If either
            // combined string cannot be split, no date is written and the method returns true, so
            // the entry counts as reverted.
            ClassDirectory tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);
            DateTime tOldCreationTime = default(DateTime);
            DateTime tOldLastAccessTime = default(DateTime);
            DateTime tOldLastWriteTime = default(DateTime);
            DateTime tNewCreationTime = default(DateTime);
            DateTime tNewLastAccessTime = default(DateTime);
            DateTime tNewLastWriteTime = default(DateTime);
            // Only dates that differ between old and new are written back, each in its own
            // ChangeFileDate call chosen by the three flags; a failure clears bSuccess, but the
            // remaining dates are still tried.
            bool bSuccess = true;

            // split OLD date values
            if (m_tOptions.SplitCombinedFileDates(sOldDates, ref tOldCreationTime, ref tOldLastAccessTime, ref tOldLastWriteTime) == true)
            {
                // split NEW date values
                if (m_tOptions.SplitCombinedFileDates(sNewDates, ref tNewCreationTime, ref tNewLastAccessTime, ref tNewLastWriteTime) == true)
                {
                    // creation date
                    if (tOldCreationTime != tNewCreationTime)
                    {
                        // change back
                        if (tDirectory.ChangeFileDate(sFileName, tOldCreationTime, true, false, false) == false)
                        {
                            // failed
                            bSuccess = false;
                        }
                    }

                    // last access date
                    if (tOldLastAccessTime != tNewLastAccessTime)
                    {
                        // change back
                        if (tDirectory.ChangeFileDate(sFileName, tOldLastAccessTime, false, true, false) == false)
                        {
                            // failed
                            bSuccess = false;
                        }
                    }

                    // last write date
                    if (tOldLastWriteTime != tNewLastWriteTime)
                    {
                        // change back
                        if (tDirectory.ChangeFileDate(sFileName, tOldLastWriteTime, false, false, true) == false)
                        {
                            // failed
                            bSuccess = false;
                        }
                    }
                }
            }

            // done
            return bSuccess;
        }

        /// <summary>
        /// Undo the change of file tags.
        /// </summary>
        /// <param name="sFileName">The file to change.</param>
        /// <param name="sOldTags">The combined old tags.</param>
        /// <param name="sNewTags">The combined new tags.</param>
        /// <returns>True if succeeded, otherwise false.</returns>
        /// 
        private bool UndoFileTags(string sFileName, string sOldTags, string sNewTags)
        {
            // Tag files are written with m_sCharset; the two containers are built from the
            // combined old and new tag strings stored in the entry.
            ClassTagFiles tFiles = new ClassTagFiles(m_tOptions.m_sCharset);
            ClassTagFiles.TagContainer tOldTags = new ClassTagFiles.TagContainer(sOldTags);
            ClassTagFiles.TagContainer tNewTags = new ClassTagFiles.TagContainer(sNewTags);
            // Each of the five fields (title, artist, album, year and track) is written back only
            // when old and new differ. A failed write clears bSuccess while later fields are still
            // tried, so a partly reverted file is reported as a failure.
            bool bSuccess = true;

            // title
            if (tNewTags.Title != tOldTags.Title)
            {
                // set title
                if (tFiles.SetTitle(sFileName, tOldTags.Title) == false)
                {
                    // failed
                    bSuccess = false;
                }
            }

            // artist
            if (tNewTags.Artist != tOldTags.Artist)
            {
                // set artist
                if (tFiles.SetArtist(sFileName, tOldTags.Artist) == false)
                {
                    // failed
                    bSuccess = false;
                }
            }

            // album
            if (tNewTags.Album != tOldTags.Album)
            {
                // set album
                if (tFiles.SetAlbum(sFileName, tOldTags.Album) == false)
                {
                    // failed
                    bSuccess = false;
                }
            }

            // year
            if (tNewTags.Year != tOldTags.Year)
            {
                // set year
                if (tFiles.SetYear(sFileName, tOldTags.Year) == false)
                {
                    // failed
                    bSuccess = false;
                }
            }

            // track
            if (tNewTags.TrackNo != tOldTags.TrackNo)
            {
                // set track
                if (tFiles.SetTrackNo(sFileName, tOldTags.TrackNo) == false)
                {
                    // failed
                    bSuccess = false;
                }
            }

            // done
            return bSuccess;
        }

        /// <summary>
        /// Fills LisUndo from one undo file for display only; BtnOK_Click loads the file again when
        /// it reverts.
        /// </summary>
        private void LoadUndoFile(string sFileName)
        {
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            ListViewItem tItem;
            UndoAction tUndoAction;
            // bExisting is true when the checked path exists as a file or as a directory;
            // GetResultImageIndex gets its negation, so it receives true when the path is absent.
            bool bExisting;

            // clear
            LisUndo.Items.Clear();
            // Because the list is cleared before the existence check, a missing file leaves an
            // empty list and the '...' label.
            LblUndoType.Text = "...";

            // check if file exists
            if (File.Exists(sFileName) == false)
            {
                // done
                return;
            }

            // load undo file
            if (tUndo.LoadFromFile(sFileName) == true)
            {
                // use file entries
                for (int i = 0; i < tUndo.GetCount(); i++)
                {
                    // get item
                    tUndoAction = tUndo.GetUndoAction(i);

                    // columns
                    tItem = LisUndo.Items.Add(Path.GetFileName(tUndoAction.FileName));
                    // The second and third columns show the stored old and new values unchanged,
                    // while the first column is cut down to the file name part of FileName.
                    tItem.SubItems.Add(tUndoAction.OldValue);
                    tItem.SubItems.Add(tUndoAction.NewValue);

                    // set image
                    if ((tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_DATE) || (tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_TAGS))
                    {
                        // single 
                        bExisting = File.Exists(tUndoAction.FileName) || Directory.Exists(tUndoAction.FileName);

                        // set image                                    
                        tItem.ImageIndex = m_tOptions.GetResultImageIndex(!bExisting);
                    }                        
                    else
                    {
                        // renamed
                        bExisting = File.Exists(tUndoAction.NewValue) || Directory.Exists(tUndoAction.NewValue);

                        // set image                                    
                        tItem.ImageIndex = m_tOptions.GetResultImageIndex(!bExisting);
                    }
                }

                // type of undo
                if (tUndo.GetCount() > 0)
                {
                    // first item
                    tUndoAction = tUndo.GetUndoAction(0);
                    // The type label comes from the first entry alone plus the total count, e.g.
                    // twelve rename entries give 'Type: Renaming of files [12]'; if the first
                    // entry matches none of the four types, the label stays '...'.
                    if (tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_RENAME)
                    {
                        // type
                        LblUndoType.Text = m_sMTypeRename + " [" + tUndo.GetCount().ToString() + "]";
                    }
                    else if (tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_ARCHIVE)
                    {
                        // type
                        LblUndoType.Text = m_sMTypeArchive + " [" + tUndo.GetCount().ToString() + "]";
                    }
                    else if (tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_DATE)
                    {
                        // type
                        LblUndoType.Text = m_sMTypeFileDate + " [" + tUndo.GetCount().ToString() + "]";
                    }
                    else if (tUndoAction.UndoOperation == UNDO_OPERATION.UNDO_TAGS)
                    {
                        // type
                        LblUndoType.Text = m_sMTypeFileTags + " [" + tUndo.GetCount().ToString() + "]";
                    }
                }
            }
        }

        /// <summary>
        /// Enable or disable buttons to prevent multiple calls during process.
        /// </summary>
        /// <param name="bEnable">Enable or disable.</param>
        /// 
        public void EnableButtons(bool bEnable)
        {
            // buttons and list
            BtnRemove.Enabled = bEnable;
            // CbbFiles and ChkConfirmChanges keep their state; only the remove, OK and Cancel
            // buttons and the entry list are switched.
            BtnRemoveAll.Enabled = bEnable;
            LisUndo.Enabled = bEnable;
            BtnOK.Enabled = bEnable;
            BtnCancel.Enabled = bEnable;
        }

        /// <summary>
        /// Calmp width of listview colums.
        /// </summary>
        public void SizeListViewColumns()
        {
            // check parameter
            if (m_tOptions == null)
            {
                // not yet initialized
                return;
            }

            // width
            int iWidth = LisUndo.Width - m_tOptions.CalcDPIValue(20);  // not -1 --> scrollbar shortly displayed

            // set column width
            LisUndo.BeginUpdate();
            // iWidth is split 30/35/35 with truncating int casts: for an iWidth of 761 the columns
            // get 228, 266 and 266, one pixel short of the total.
            LisUndo.Columns[UNDO_COL_NAME].Width = (int)(iWidth * 0.30);
            LisUndo.Columns[UNDO_COL_OLDVALUE].Width = (int)(iWidth * 0.35);
            LisUndo.Columns[UNDO_COL_NEWVALUE].Width = (int)(iWidth * 0.35);
            // BeginUpdate and EndUpdate bracket the three width changes so that the list redraws
            // once.
            LisUndo.EndUpdate();
        }

        /// <summary>
        /// Loads every visible text and message template from m_tLanguage by key, each paired with
        /// the English text the designer also uses. It must run before InitUndoFiles, whose first
        /// selection builds the type label from the m_sMType strings.
        /// </summary>
        private void SetLanguage()
        {
            // form
            this.Text = m_tLanguage.EntryGetString("FrmUndo.Caption", "Undo");

            // strings
            LblUndo.Text = m_tLanguage.EntryGetString("FrmUndo.LblUndo", "Select undo file");
            BtnRemove.Text = m_tLanguage.EntryGetString("FrmUndo.BtnRemove", "Remove");
            BtnRemoveAll.Text = m_tLanguage.EntryGetString("FrmUndo.BtnRemoveAll", "Remove all");
            // Columns are addressed by the UNDO_COL indexes, matching the File, Old value and New
            // value order set up in InitializeComponent.
            LisUndo.Columns[UNDO_COL_NAME].Text = m_tLanguage.EntryGetString("FrmUndo.LisUndo0", "File");
            LisUndo.Columns[UNDO_COL_OLDVALUE].Text = m_tLanguage.EntryGetString("FrmUndo.LisUndo1", "Old value");
            LisUndo.Columns[UNDO_COL_NEWVALUE].Text = m_tLanguage.EntryGetString("FrmUndo.LisUndo2", "New value");
            ChkConfirmChanges.Text = m_tLanguage.EntryGetString("FrmUndo.ChkConfirmChanges", "Confirm changes");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmUndo.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmUndo.BtnCancel", "Cancel");

            // messages
            m_sMTypeRename = m_tLanguage.EntryGetString("FrmUndo.m_sMTypeRename", "Type: Renaming of files");
            m_sMTypeArchive = m_tLanguage.EntryGetString("FrmUndo.m_sMTypeArchive", "Type: Archiving of files");
            m_sMTypeFileDate = m_tLanguage.EntryGetString("FrmUndo.m_sMTypeFileDate", "Type: Changing date of files");
            // The two templates loaded next take format arguments: the question takes {0} for the
            // file and {1} for the type, and the failure text takes {0} for the count, so two
            // failures give 'Undo of 2 file entries failed.'
            m_sMTypeFileTags = m_tLanguage.EntryGetString("FrmUndo.m_sMTypeFileTags", "Type: Changing tags of files");

            // question
            m_sMUndoQuest = m_tLanguage.EntryGetString("FrmUndo.m_sMUndoQuest", "Perform undo-file '{0}' ({1})?");

            // failed
            m_sMUndoFailed = m_tLanguage.EntryGetString("FrmUndo.m_sMUndoFailed", "Undo of {0} file entries failed.");
        }

        // ---------- designer ------------

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.ChkConfirmChanges = new System.Windows.Forms.CheckBox();
            this.LblUndoType = new System.Windows.Forms.Label();
            this.BtnRemoveAll = new System.Windows.Forms.Button();
            this.BtnRemove = new System.Windows.Forms.Button();
            this.CbbFiles = new System.Windows.Forms.ComboBox();
            this.LblUndo = new System.Windows.Forms.Label();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.LisUndo = new System.Windows.Forms.ListView();
            this.ColFile = new System.Windows.Forms.ColumnHeader();
            this.ColOldValue = new System.Windows.Forms.ColumnHeader();
            this.ColNewValue = new System.Windows.Forms.ColumnHeader();
            this.PnlButtons.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnCancel);
            this.PnlButtons.Controls.Add(this.BtnOK);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 337);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(780, 42);
            this.PnlButtons.TabIndex = 4;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(393, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(120, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnOK.Location = new System.Drawing.Point(267, 7);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(120, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // PnlTop
            // 
            this.PnlTop.BackColor = System.Drawing.Color.White;
            this.PnlTop.Controls.Add(this.ChkConfirmChanges);
            this.PnlTop.Controls.Add(this.LblUndoType);
            this.PnlTop.Controls.Add(this.BtnRemoveAll);
            this.PnlTop.Controls.Add(this.BtnRemove);
            this.PnlTop.Controls.Add(this.CbbFiles);
            this.PnlTop.Controls.Add(this.LblUndo);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(780, 121);
            this.PnlTop.TabIndex = 5;
            // 
            // ChkConfirmChanges
            // 
            this.ChkConfirmChanges.BackColor = System.Drawing.Color.Gold;
            this.ChkConfirmChanges.Location = new System.Drawing.Point(15, 93);
            this.ChkConfirmChanges.Name = "ChkConfirmChanges";
            this.ChkConfirmChanges.Size = new System.Drawing.Size(319, 22);
            this.ChkConfirmChanges.TabIndex = 12;
            this.ChkConfirmChanges.Text = "Confirm changes";
            this.ChkConfirmChanges.UseVisualStyleBackColor = false;
            // 
            // LblUndoType
            // 
            this.LblUndoType.AutoSize = true;
            this.LblUndoType.Location = new System.Drawing.Point(12, 68);
            this.LblUndoType.Name = "LblUndoType";
            this.LblUndoType.Size = new System.Drawing.Size(16, 15);
            this.LblUndoType.TabIndex = 4;
            this.LblUndoType.Text = "...";
            // 
            // BtnRemoveAll
            // 
            this.BtnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRemoveAll.Location = new System.Drawing.Point(645, 33);
            this.BtnRemoveAll.Name = "BtnRemoveAll";
            this.BtnRemoveAll.Size = new System.Drawing.Size(120, 26);
            this.BtnRemoveAll.TabIndex = 3;
            this.BtnRemoveAll.Text = "Remove all";
            this.BtnRemoveAll.UseVisualStyleBackColor = true;
            this.BtnRemoveAll.Click += new System.EventHandler(this.BtnRemoveAll_Click);
            // 
            // BtnRemove
            // 
            this.BtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRemove.Location = new System.Drawing.Point(519, 33);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Size = new System.Drawing.Size(120, 26);
            this.BtnRemove.TabIndex = 2;
            this.BtnRemove.Text = "Remove";
            this.BtnRemove.UseVisualStyleBackColor = true;
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // CbbFiles
            // 
            this.CbbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbFiles.FormattingEnabled = true;
            this.CbbFiles.Location = new System.Drawing.Point(15, 33);
            this.CbbFiles.Name = "CbbFiles";
            this.CbbFiles.Size = new System.Drawing.Size(498, 23);
            this.CbbFiles.TabIndex = 1;
            this.CbbFiles.SelectedIndexChanged += new System.EventHandler(this.CbbFiles_SelectedIndexChanged);
            // 
            // LblUndo
            // 
            this.LblUndo.AutoSize = true;
            this.LblUndo.Location = new System.Drawing.Point(12, 9);
            this.LblUndo.Name = "LblUndo";
            this.LblUndo.Size = new System.Drawing.Size(91, 15);
            this.LblUndo.TabIndex = 0;
            this.LblUndo.Text = "Select undo file";
            // 
            // PnlMain
            // 
            this.PnlMain.BackColor = System.Drawing.Color.White;
            this.PnlMain.Controls.Add(this.LisUndo);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 121);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(780, 216);
            this.PnlMain.TabIndex = 6;
            // 
            // LisUndo
            // 
            this.LisUndo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColFile,
            this.ColOldValue,
            this.ColNewValue});
            this.LisUndo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisUndo.Location = new System.Drawing.Point(0, 0);
            this.LisUndo.Name = "LisUndo";
            this.LisUndo.Size = new System.Drawing.Size(780, 216);
            this.LisUndo.TabIndex = 0;
            this.LisUndo.UseCompatibleStateImageBehavior = false;
            this.LisUndo.View = System.Windows.Forms.View.Details;
            // 
            // ColFile
            // 
            this.ColFile.Text = "File";
            this.ColFile.Width = 160;
            // 
            // ColOldValue
            // 
            this.ColOldValue.Text = "Old value";
            this.ColOldValue.Width = 160;
            // 
            // ColNewValue
            // 
            this.ColNewValue.Text = "New value";
            this.ColNewValue.Width = 160;
            // 
            // FrmUndo
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(780, 379);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmUndo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Undo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUndo_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmUndo_ResizeEnd);
            this.Resize += new System.EventHandler(this.FrmUndo_Resize);
            this.PnlButtons.ResumeLayout(false);
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
