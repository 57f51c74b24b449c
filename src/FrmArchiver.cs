/*
 * The main window. It collects files into a list, by folder with an extension filter or by drag
 * and drop, and opens the dialogs with the listed files (the selected ones, or all when none is
 * selected). The dialogs only work out the new names, folders, dates and tags; this window carries
 * them out on disk, writes an undo file into the log folder and a line per file into the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Archiver
{
    public partial class FrmArchiver : Form
    {
        /// <summary>
        /// Settings read from the options file in the log folder. The job dialogs receive this
        /// field by reference, and the whole object is written back to the same file when the
        /// window closes.
        /// </summary>
        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        /// <summary>
        /// Shared with the file list and with every dialog. The two fixed result images come first,
        /// and the thumb cache appends file icons after them.
        /// </summary>
        private ImageList m_tImageList;
        private ClassThumbcache m_tThumbcache;
        private ClassItemCompare m_tItemCompare;
        private ClassLogFile m_tLogFile;
        private string m_sOptionsFile;
        /// <summary>
        /// Page number of the print run in progress. It is reset to 1 when printing begins and
        /// advanced by each printed page.
        /// </summary>
        private int m_iPrintPage;

        /// <summary>
        /// Without an argument, the data folder is an "Archiver" folder under the user's roaming
        /// application data folder.
        /// </summary>
        public FrmArchiver() : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Archiver"))
        {
        }

        /// <summary>
        /// The main window with its settings, language, undo and log files in one folder.
        /// </summary>
        /// <param name="sDataDir">The folder of the settings, undo and log files.</param>
        public FrmArchiver(string sDataDir)
        {
            // The designer controls must exist first, since the lines below set the filter box,
            // the list and the caption.
            InitializeComponent();

            // Creates the data folder when it is missing and leaves an existing one untouched, so
            // the settings, undo and log files below always have a folder to go into.
            Directory.CreateDirectory(sDataDir);
            // The form's horizontal DPI goes to the options, and the Graphics object is disposed
            // as soon as it has been read.
            using (Graphics tGraphics = CreateGraphics())
            {
                m_tOptions = new ClassOptions(sDataDir, (int)tGraphics.DpiX);
            }
            // The path is joined by plain concatenation, so it relies on m_sLogDir ending with a
            // path separator. The language, log and undo file paths rely on the same thing.
            m_sOptionsFile = m_tOptions.m_sLogDir + ClassOptions.ARCHIVER_OPTIONSFILE;
            m_tOptions.LoadFromFile(m_sOptionsFile);
            // Restores the window position saved at the last close.
            m_tOptions.m_tPosMainForm.SetToForm(this);

            // the texts of the dialogs, taken from a language file where there is one
            m_tLanguage = new ClassInit(true, m_tOptions.m_sCharset);
            // Each later text lookup passes an English default, which is what shows for any entry
            // the language file lacks.
            m_tLanguage.LoadFromFile(m_tOptions.m_sLogDir + "Language.xml", false);

            // image 0 marks a file that is fine, image 1 a missing or conflicting one; the file
            // icons of the list follow
            m_tImageList = new ImageList();
            // A 32-bit depth keeps the alpha channel of the icons.
            m_tImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_tImageList.Images.Add(Properties.Resources.img_information_icon);
            m_tImageList.Images.Add(Properties.Resources.img_error_icon);
            // the thumb cache disposes each image it adds, so the list has to copy them at once
            m_tImageList.Handle.ToString();
            // The cache gets the image list by reference, together with the number of images
            // already in it, which is 2 at this point.
            m_tThumbcache = new ClassThumbcache(ref m_tImageList, m_tImageList.Images.Count);
            LisFiles.SmallImageList = m_tImageList;

            m_tItemCompare = new ClassItemCompare();
            // The same comparer is used later by LisFiles_ColumnClick to sort by the clicked
            // column.
            LisFiles.ListViewItemSorter = m_tItemCompare;

            m_tLogFile = new ClassLogFile(m_tOptions.m_sLogDir + ClassOptions.ARCHIVER_LOGFILE, m_tOptions.m_sCharset);
            // Text here is still the designer's caption, because SetLanguage only sets the
            // translated caption afterwards.
            m_tLogFile.SetHeader(Text, ClassLogFile.CLOG_HEADERLINE);

            // The filter box serves twice: as the file pattern when adding folders, and as the key
            // under which the job settings are loaded and saved.
            CbbFilter.Text = m_tOptions.m_sLastFilter;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            // Runs last, so the caption already shows the count of the still empty list.
            SetLanguage();
        }

        private void FrmArchiver_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Whatever the dialogs changed in m_tOptions during the session is saved here too,
            // along with the filter and the window position.
            m_tOptions.m_sLastFilter = CbbFilter.Text;
            m_tOptions.m_tPosMainForm.GetFromForm(this, false);
            m_tOptions.SaveToFile(m_sOptionsFile);
        }

        // ---------- file list ------------

        public ListView GetFileList()
        {
            // Returns the ListView itself, so callers can change the listed items directly.
            return LisFiles;
        }

        /// <summary>
        /// Adds the files lying directly in sFolder, without sub-folders, that match any of the
        /// semicolon-separated patterns in sFilter. For example, "*.jpg; *.png" splits into "*.jpg"
        /// and " *.png", which Trim turns into "*.png". An empty filter gives no pattern and adds
        /// nothing.
        /// </summary>
        public void AddFiles(string sFolder, string sFilter)
        {
            List<string> slFiles = new List<string>();

            try
            {
                // RemoveEmptyEntries drops the empty piece that a trailing or doubled ";" would
                // leave.
                foreach (string sPattern in sFilter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    foreach (string sFile in Directory.GetFiles(sFolder, sPattern.Trim()))
                    {
                        // A file matched by two patterns, such as "*.jpg" and "a*", is kept only
                        // once.
                        if (!slFiles.Contains(sFile))
                            slFiles.Add(sFile);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing folder, a denied folder or an invalid pattern,
                // drops the whole call. Files already matched by earlier patterns are dropped too,
                // and the caption is left as it was.
                return;
            }

            // Sorted with the default string comparison, so the files of one folder enter the list
            // in path order.
            slFiles.Sort();
            // BeginUpdate holds back repainting until all items are in.
            LisFiles.BeginUpdate();
            foreach (string sFile in slFiles)
                AddFile(sFile);
            LisFiles.EndUpdate();
            UpdateCaption();
        }

        /// <summary>
        /// Adds one file by its full path unless the list already holds it. The check compares
        /// paths as exact strings, letter case included.
        /// </summary>
        public void AddFile(string sFileName)
        {
            foreach (ListViewItem tItem in LisFiles.Items)
            {
                if (tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text == sFileName)
                    return;
            }

            // The file name becomes the item text and the full path its first sub-item, which is
            // the column every lookup reads through ARCHIVER_COL_PATH.
            ListViewItem tNewItem = LisFiles.Items.Add(Path.GetFileName(sFileName));
            tNewItem.SubItems.Add(sFileName);
            tNewItem.ImageIndex = GetFileImageIndex(sFileName);
        }

        /// <summary>
        /// Reuses a cached image for the path when there is one. Otherwise it loads one through
        /// GetFileIcon and appends it, and when neither step gives an image it falls back to the
        /// image the options give for a false result.
        /// </summary>
        private int GetFileImageIndex(string sFileName)
        {
            int iIndex = m_tThumbcache.GetImageIndex(sFileName);

            if (iIndex == ClassThumbcache.CTC_INDEXNOTFOUND && m_tThumbcache.LoadTempThumbnail(sFileName, GetFileIcon))
                iIndex = m_tThumbcache.AddTempThumbnail();

            return iIndex == ClassThumbcache.CTC_INDEXNOTFOUND ? m_tOptions.GetResultImageIndex(false) : iIndex;
        }

        /// <summary>
        /// Callback for the thumb cache. Any exception, a missing file or a null icon among them,
        /// leaves tImage null and returns false.
        /// </summary>
        private bool GetFileIcon(string sFileName, out Image tImage)
        {
            tImage = null;
            try
            {
                tImage = Icon.ExtractAssociatedIcon(sFileName).ToBitmap();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // the selected files, or all files when none is selected
        private List<ListViewItem> GetJobItems()
        {
            // When nothing is selected the condition is true for every item, so the whole list is
            // returned, in the list's current display order.
            List<ListViewItem> tlItems = new List<ListViewItem>();

            foreach (ListViewItem tItem in LisFiles.Items)
            {
                if (tItem.Selected || LisFiles.SelectedItems.Count == 0)
                    tlItems.Add(tItem);
            }
            return tlItems;
        }

        /// <summary>
        /// The position of each path in this list is the index that the rename, date and tag jobs
        /// pass on.
        /// </summary>
        private List<string> GetJobFiles()
        {
            List<string> slFiles = new List<string>();

            foreach (ListViewItem tItem in GetJobItems())
                slFiles.Add(tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text);

            return slFiles;
        }

        /// <summary>
        /// Updates only the first item holding the old path, and its name column with it; the
        /// item's icon is kept.
        /// </summary>
        private void UpdateListItem(string sOldFileName, string sNewFileName)
        {
            foreach (ListViewItem tItem in LisFiles.Items)
            {
                if (tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text == sOldFileName)
                {
                    tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text = sNewFileName;
                    tItem.Text = Path.GetFileName(sNewFileName);
                    return;
                }
            }
        }

        /// <summary>
        /// Gives, for example, "Archiver [12]" for twelve listed files; the first part comes from
        /// the language file when it has the entry.
        /// </summary>
        private void UpdateCaption()
        {
            Text = m_tLanguage.EntryGetString("FrmArchiver.Caption", "Archiver") + " [" + LisFiles.Items.Count.ToString() + "]";
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // A remembered folder is preset only while it still exists.
            if (m_tOptions.m_sLastFolder != "" && Directory.Exists(m_tOptions.m_sLastFolder))
                FldBrowse.SelectedPath = m_tOptions.m_sLastFolder;

            if (FldBrowse.ShowDialog(this) != DialogResult.OK)
                return;

            // The folder is remembered even when adding from it finds nothing or fails.
            m_tOptions.m_sLastFolder = FldBrowse.SelectedPath;
            AddFiles(FldBrowse.SelectedPath, CbbFilter.Text);
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            // Always removes the first selected item, because removing items inside a foreach over
            // the selection would change the collection while it is being read.
            while (LisFiles.SelectedItems.Count > 0)
                LisFiles.Items.Remove(LisFiles.SelectedItems[0]);
            UpdateCaption();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Unlike removing single items, clearing also cuts the cached file icons back to the
            // cache's default image count, so the image list does not keep growing.
            LisFiles.Items.Clear();
            m_tThumbcache.ClearThumbcache(m_tThumbcache.DefaultImageCount);
            UpdateCaption();
        }

        private void LisFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_tItemCompare.SortListViewByColumnIndex(LisFiles, e.Column);
        }

        private void LisFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown with the copy cursor.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void LisFiles_DragDrop(object sender, DragEventArgs e)
        {
            string[] saFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

            // A drop that carries no file data gives null.
            if (saFiles == null)
                return;

            foreach (string sFile in saFiles)
            {
                // A dropped folder adds its matching files through the current filter, while a
                // dropped file is added whatever its extension.
                if (Directory.Exists(sFile))
                    AddFiles(sFile, CbbFilter.Text);
                else if (File.Exists(sFile))
                    AddFile(sFile);
            }
            // Needed for dropped single files, since AddFile does not update the caption.
            UpdateCaption();
        }

        // ---------- the jobs ------------

        private bool ConfirmJob(bool bConfirm, string sEntry, string sDefault, int iCount)
        {
            // With confirmation turned off, the job runs without asking.
            if (!bConfirm)
                return true;

            FrmMessageBox tBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            // The count fills {0}: for three files the default text gives "Rename 3 files?". A
            // translated text may use no placeholder beyond {0}, because only one argument is
            // passed.
            string sMessage = string.Format(m_tLanguage.EntryGetString(sEntry, sDefault), iCount);

            // Only Yes lets the job run; any other answer stops it.
            return tBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO) == FrmMessageBox.MessageBoxResult.MBR_YES;
        }

        // Asks what to do with a target that exists already: Yes to overwrite, OK for the new name
        // in sNewFileName, Ignore to skip and Cancel to stop. An answer for all is kept in tForAll.
        private DialogResult AskFileExists(ref string sNewFileName, ref DialogResult tForAll)
        {
            // The free name is worked out before asking. For example, with "a.jpg" and "a (1).jpg"
            // both present in the target folder, the suggestion is "a (2).jpg".
            string sSuggested = GetFreeFileName(sNewFileName);
            string sName = Path.GetFileName(sSuggested);
            bool bApplyForAll = false;
            // Once an answer for all has been stored, no dialog opens, and that answer is returned
            // for every later file of the job.
            bool bAsk = tForAll == DialogResult.None;
            DialogResult tResult = tForAll;

            if (bAsk)
            {
                FrmFileExists tForm = new FrmFileExists(Font, m_tLanguage, m_tOptions);
                tForm.SetFileNames(sNewFileName, sSuggested, false);
                tResult = tForm.ShowDialog(this);
                // The user can edit the suggested name. Only its file-name part is read back, and
                // it is put into the target folder.
                tForm.GetFileName(ref sName, ref bApplyForAll);
                if (bApplyForAll)
                    tForAll = tResult;
            }

            // an answer for all takes the suggested free name of each file
            if (tResult == DialogResult.OK)
                sNewFileName = bAsk ? m_tOptions.AddPathSeparator(Path.GetDirectoryName(sNewFileName)) + sName : sSuggested;

            return tResult;
        }

        private string GetFreeFileName(string sFileName)
        {
            // Folder and base name of the target; the number goes between them and the extension.
            string sStart = m_tOptions.AddPathSeparator(Path.GetDirectoryName(sFileName)) + Path.GetFileNameWithoutExtension(sFileName);
            string sFreeName = sFileName;

            // A name that is already free is returned as it is. Otherwise " (1)", " (2)" and so on
            // are tried until one does not exist, so "C:\x\b.txt" becomes "C:\x\b (1).txt" when
            // only b.txt is taken.
            for (int i = 1; File.Exists(sFreeName); i++)
                sFreeName = sStart + " (" + i.ToString() + ")" + Path.GetExtension(sFileName);

            return sFreeName;
        }

        // Moves or copies one file for the rename and archive jobs; false when it was skipped or
        // failed, and bCancel when the user stopped the job.
        private bool MoveFile(string sFileName, ref string sNewFileName, bool bMove, ref DialogResult tForAll, ref bool bCancel)
        {
            ClassDirectory tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);
            bool bOverwrite = false;

            // A file whose new name equals its path is left alone and counts as not done.
            if (sNewFileName == sFileName)
                return false;

            if (File.Exists(sNewFileName))
            {
                DialogResult tResult = AskFileExists(ref sNewFileName, ref tForAll);

                // bCancel is set only by Cancel. The caller's loop stops on it, and files handled
                // before stay changed.
                bCancel = tResult == DialogResult.Cancel;
                // Ignore, or any answer other than Yes or OK, skips this file.
                if (tResult != DialogResult.Yes && tResult != DialogResult.OK)
                    return false;
                // Yes overwrites the existing file. OK keeps the free name that AskFileExists
                // wrote into sNewFileName, which the caller then uses for the list and the undo
                // entry.
                bOverwrite = tResult == DialogResult.Yes;
            }

            return tDirectory.CopyFile(sFileName, sNewFileName, bMove, false, true, bOverwrite);
        }

        private void SaveUndo(ClassUndo tUndo)
        {
            // Called once at the end of each file-by-file job, after all files, whether or not any
            // file was changed.
            tUndo.SaveToFile(m_tOptions.m_sLogDir + ClassOptions.ARCHIVER_UNDOFILE, true, false);
        }

        private void AddToLog(string sLine)
        {
            m_tLogFile.AddToLogFile(sLine, false);
        }

        private void AddUndoAction(ClassUndo tUndo, ClassUndo.UNDO_OPERATION tOperation, string sFileName, string sOldValue, string sNewValue)
        {
            ClassUndo.UndoAction tAction = new ClassUndo.UndoAction(tOperation);

            tAction.FileName = sFileName;
            tAction.OldValue = sOldValue;
            tAction.NewValue = sNewValue;
            tUndo.AddUndoAction(tAction);
        }

        private string GetSettingsFolder(List<string> slFiles)
        {
            // Job settings are kept per folder: the folder of the first job file, with a separator
            // added. The list must not be empty, which every caller checks first.
            return m_tOptions.AddPathSeparator(Path.GetDirectoryName(slFiles[0]));
        }

        private void BtnRename_Click(object sender, EventArgs e)
        {
            ClassRenaming tRenaming = new ClassRenaming(m_tOptions.m_sCharset);
            List<string> slFiles = GetJobFiles();

            if (slFiles.Count == 0)
                return;

            // Settings are loaded for the first file's folder and the current filter before the
            // dialog shows them.
            tRenaming.LoadFromFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            tRenaming.m_slFiles = slFiles;

            FrmRename tForm = new FrmRename(Font, m_tLanguage, ref m_tOptions, ref tRenaming, m_tImageList);
            if (tForm.ShowDialog(this) != DialogResult.OK)
                return;

            // Saved only after OK, so a cancelled dialog leaves the settings file as it was.
            tRenaming.SaveToFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            RenameFiles(tRenaming);
        }

        /// <summary>
        /// Public, so the job can also run on prepared settings without the dialog. It returns the
        /// number of files changed.
        /// </summary>
        public int RenameFiles(ClassRenaming tRenaming)
        {
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            DialogResult tForAll = DialogResult.None;
            bool bCancel = false;
            int iDone = 0;

            if (!ConfirmJob(m_tOptions.m_bRenameConfirmChanges, "FrmArchiver.m_sMRenameQuest", "Rename {0} files?", tRenaming.m_slFiles.Count))
                return 0;

            // The ZIP branch packs all files into one ZIP file and returns. The list is not
            // changed and no undo entry is made. The result is the full file count once the ZIP
            // file has been created, or 0 when creating it fails.
            if (tRenaming.m_bRenameToZIPFile)
            {
                string sZIPFileName = tRenaming.GetZIPToFileName(m_tOptions.m_sPathSeparator);

                if (!new ClassZIP().CreateZIPFile(sZIPFileName, tRenaming.m_slFiles, ""))
                    return 0;
                AddToLog(string.Join(", ", tRenaming.m_slFiles) + " -> " + sZIPFileName);
                return tRenaming.m_slFiles.Count;
            }

            // The loop stops after a Cancel. Files already renamed keep their new names and are
            // written to the undo file.
            for (int i = 0; i < tRenaming.m_slFiles.Count && !bCancel; i++)
            {
                string sFileName = tRenaming.m_slFiles[i];
                // Characters not allowed in paths are stripped from the name the rename rules
                // produce.
                string sNewFileName = tRenaming.RemoveIllegalPathChars(tRenaming.GetRenamingName(i, i));

                if (MoveFile(sFileName, ref sNewFileName, true, ref tForAll, ref bCancel))
                {
                    UpdateListItem(sFileName, sNewFileName);
                    // The undo entry is keyed by the new path and holds both the old and the new
                    // path.
                    AddUndoAction(tUndo, ClassUndo.UNDO_OPERATION.UNDO_RENAME, sNewFileName, sFileName, sNewFileName);
                    AddToLog(sFileName + " -> " + sNewFileName);
                    iDone++;
                }
            }

            SaveUndo(tUndo);
            return iDone;
        }

        private void BtnArchive_Click(object sender, EventArgs e)
        {
            ClassArchiving tArchiving = new ClassArchiving(m_tOptions.m_sCharset);
            List<string> slFiles = GetJobFiles();

            if (slFiles.Count == 0)
                return;

            // Uses the same per-folder settings scheme as renaming.
            tArchiving.LoadFromFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            tArchiving.m_slFiles = slFiles;

            FrmArchive tForm = new FrmArchive(Font, m_tLanguage, ref m_tOptions, ref tArchiving, m_tImageList);
            if (tForm.ShowDialog(this) != DialogResult.OK)
                return;

            tArchiving.SaveToFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            ArchiveFiles(tArchiving);
        }

        /// <summary>
        /// Public counterpart of the archive dialog. It returns the number of files archived or
        /// copied.
        /// </summary>
        public int ArchiveFiles(ClassArchiving tArchiving)
        {
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            DialogResult tForAll = DialogResult.None;
            // The remove-sources option decides between moving and copying for every file of the
            // job, ZIP mode included.
            bool bMove = m_tOptions.m_bArchiveRemoveSources;
            bool bCancel = false;
            int iDone = 0;

            if (!ConfirmJob(m_tOptions.m_bArchiveConfirmChanges, "FrmArchiver.m_sMArchiveQuest", "Archive {0} files?", tArchiving.m_slFiles.Count))
                return 0;

            string sZIPFileName = tArchiving.m_bArchiveToZIPFile ? tArchiving.GetZIPToFileName(m_tOptions.m_sPathSeparator) : "";
            ClassZIP tZIP = new ClassZIP();

            // The ZIP file's folder is created before the first file is added to it.
            if (tArchiving.m_bArchiveToZIPFile)
                Directory.CreateDirectory(Path.GetDirectoryName(sZIPFileName));

            for (int i = 0; i < tArchiving.m_slFiles.Count && !bCancel; i++)
            {
                string sFileName = tArchiving.m_slFiles[i];
                // In ZIP mode, only the folder part of this target is used.
                string sNewFileName = tArchiving.GetArchivingName(sFileName);

                if (tArchiving.m_bArchiveToZIPFile)
                {
                    // the sub-folders below the base folder become the path inside the ZIP file
                    string sZIPPath = Path.GetDirectoryName(sNewFileName) + m_tOptions.m_sPathSeparator;
                    // For example, with base folder "D:\Archive\" and target
                    // "D:\Archive\Photos\Trip\a.jpg", "Photos\Trip\" is passed to GetZIPPath. A
                    // target outside the base folder goes to the root of the ZIP file.
                    sZIPPath = tZIP.GetZIPPath(sZIPPath.StartsWith(tArchiving.m_sBaseFolder) ? sZIPPath.Substring(tArchiving.m_sBaseFolder.Length) : "");

                    // A file that cannot be added is skipped uncounted, and its source is not
                    // deleted.
                    if (!tZIP.AddToZIPFile(sZIPFileName, sFileName, sZIPPath))
                        continue;
                    // The source is deleted only after it has been added. ZIP mode makes no undo
                    // entry and no list change, and it never asks about existing names, so it
                    // cannot be cancelled.
                    if (bMove)
                        File.Delete(sFileName);
                    AddToLog(sFileName + " -> " + sZIPFileName + ":" + sZIPPath + Path.GetFileName(sFileName));
                    iDone++;
                }
                else if (MoveFile(sFileName, ref sNewFileName, bMove, ref tForAll, ref bCancel))
                {
                    // a copy leaves the listed file where it is and has nothing to undo
                    if (bMove)
                    {
                        UpdateListItem(sFileName, sNewFileName);
                        AddUndoAction(tUndo, ClassUndo.UNDO_OPERATION.UNDO_ARCHIVE, sNewFileName, sFileName, sNewFileName);
                    }
                    AddToLog(sFileName + " -> " + sNewFileName);
                    iDone++;
                }
            }

            SaveUndo(tUndo);
            return iDone;
        }

        private void BtnDate_Click(object sender, EventArgs e)
        {
            // Unlike the other jobs, dates use no per-folder settings file.
            ClassDateFiles tDate = new ClassDateFiles();

            tDate.m_slFiles = GetJobFiles();
            if (tDate.m_slFiles.Count == 0)
                return;

            FrmDateFiles tForm = new FrmDateFiles(Font, m_tLanguage, ref m_tOptions, ref tDate, m_tImageList);
            if (tForm.ShowDialog(this) != DialogResult.OK)
                return;

            ChangeFileDates(tDate);
        }

        public int ChangeFileDates(ClassDateFiles tDate)
        {
            ClassDirectory tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            int iDone = 0;

            if (!ConfirmJob(m_tOptions.m_bDateConfirmChanges, "FrmArchiver.m_sMDateQuest", "Change the date of {0} files?", tDate.m_slFiles.Count))
                return 0;

            for (int i = 0; i < tDate.m_slFiles.Count; i++)
            {
                string sFileName = tDate.m_slFiles[i];
                DateTime tNewDate = tDate.GetNewFileDate(sFileName, i);
                // The old dates are read before the change, for the undo entry and the log.
                string sOldDates = m_tOptions.CombineFileDates(File.GetCreationTime(sFileName), File.GetLastAccessTime(sFileName), File.GetLastWriteTime(sFileName));

                // Only the date types whose flags are set are changed. A file for which the change
                // fails is skipped and counts as not done.
                if (tDirectory.ChangeFileDate(sFileName, tNewDate, tDate.m_bDateTypeDestCreation, tDate.m_bDateTypeDestLastAccess, tDate.m_bDateTypeDestLastWrite))
                {
                    // The new dates are read back from the file rather than taken from tNewDate.
                    // That way, undo and log hold what the file actually shows, including the
                    // types left unchanged.
                    string sNewDates = m_tOptions.CombineFileDates(File.GetCreationTime(sFileName), File.GetLastAccessTime(sFileName), File.GetLastWriteTime(sFileName));

                    AddUndoAction(tUndo, ClassUndo.UNDO_OPERATION.UNDO_DATE, sFileName, sOldDates, sNewDates);
                    AddToLog(sFileName + ": " + sOldDates + " -> " + sNewDates);
                    iDone++;
                }
            }

            SaveUndo(tUndo);
            return iDone;
        }

        private void BtnTags_Click(object sender, EventArgs e)
        {
            ClassTagFiles tTagFiles = new ClassTagFiles(m_tOptions.m_sCharset);
            List<string> slFiles = GetJobFiles();

            if (slFiles.Count == 0)
                return;

            tTagFiles.LoadFromFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            tTagFiles.m_slFiles = slFiles;

            FrmTagFiles tForm = new FrmTagFiles(Font, m_tLanguage, ref m_tOptions, ref tTagFiles, m_tImageList);
            if (tForm.ShowDialog(this) != DialogResult.OK)
                return;

            tTagFiles.SaveToFile(GetSettingsFolder(slFiles), CbbFilter.Text);
            TagFiles(tTagFiles);
        }

        public int TagFiles(ClassTagFiles tTagFiles)
        {
            ClassUndo tUndo = new ClassUndo(m_tOptions.m_sCharset);
            ClassTagFiles.TagContainer tOldTags = new ClassTagFiles.TagContainer();
            ClassTagFiles.TagContainer tNewTags = new ClassTagFiles.TagContainer();
            // These defaults apply when numbering is off or the dialog left the start or step
            // unset, giving 1, 2, 3 and so on.
            int iTrackNo = 1;
            int iTrackNoStep = 1;
            int iDone = 0;

            if (!ConfirmJob(m_tOptions.m_bId3TagsConfirmChanges, "FrmArchiver.m_sMTagsQuest", "Change the tags of {0} files?", tTagFiles.m_slFiles.Count))
                return 0;

            // track numbering as the dialog's preview shows it
            if (tTagFiles.m_bTagByTrackNoNumbering && tTagFiles.m_iTagByTrackNoStart > ClassTagFiles.CLASSTAG_NONEVAL)
                iTrackNo = tTagFiles.m_iTagByTrackNoStart;
            if (tTagFiles.m_bTagByTrackNoNumbering && tTagFiles.m_iTagByTrackNoStep > ClassTagFiles.CLASSTAG_NONEVAL)
                iTrackNoStep = tTagFiles.m_iTagByTrackNoStep;

            // The track number moves on for every file, including one that fails, so numbers stay
            // tied to list positions. With start 5 and step 2, the files get 5, 7 and 9 in list
            // order.
            for (int i = 0; i < tTagFiles.m_slFiles.Count; i++, iTrackNo += iTrackNoStep)
            {
                string sFileName = tTagFiles.m_slFiles[i];

                // The short-circuit means tags are written only after the old tags were read and
                // the new ones built. The old tags go into the undo entry.
                if (tTagFiles.GetFileTags(sFileName, ref tOldTags) && tTagFiles.GetNewFileTags(sFileName, ref tNewTags, iTrackNo) &&
                    tTagFiles.SetId3Tags(sFileName, tNewTags))
                {
                    // The undo entry gets the full string form of the tags, while the log gets the
                    // readable form.
                    AddUndoAction(tUndo, ClassUndo.UNDO_OPERATION.UNDO_TAGS, sFileName, tOldTags.GetString(), tNewTags.GetString());
                    AddToLog(sFileName + ": " + tOldTags.GetStringReadable() + " -> " + tNewTags.GetStringReadable());
                    iDone++;
                }
            }

            SaveUndo(tUndo);
            return iDone;
        }

        private void BtnUndo_Click(object sender, EventArgs e)
        {
            // The undo dialog receives the ListView by reference, along with the image list.
            FrmUndo tForm = new FrmUndo(Font, m_tLanguage, m_tOptions, m_tImageList, ref LisFiles);
            tForm.ShowDialog(this);
        }

        // ---------- properties, print, log and help ------------

        private void BtnProperties_Click(object sender, EventArgs e)
        {
            List<string> slFiles = new List<string>();

            if (LisFiles.Items.Count == 0)
                return;

            // Properties always get the whole list, not just the job files. They open at the first
            // selected file, or at the first file when none is selected.
            foreach (ListViewItem tItem in LisFiles.Items)
                slFiles.Add(tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text);

            FrmProperties tForm = new FrmProperties(Font, m_tLanguage, m_tOptions, slFiles, LisFiles.SelectedItems.Count > 0 ? LisFiles.SelectedIndices[0] : 0);
            tForm.ShowDialog(this);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog tDialog = new PrintPreviewDialog();

            tDialog.Document = new PrintDocument();
            // BeginPrint resets the page for each run, so printing from the preview after it has
            // been drawn starts again at page 1.
            tDialog.Document.BeginPrint += (tSender, tArgs) => m_iPrintPage = 1;
            tDialog.Document.PrintPage += PrintDocument_PrintPage;
            tDialog.ShowDialog(this);
        }

        internal ClassPrintPreview CreatePrintPreview(Graphics tGraphics, int iWidth, int iHeight)
        {
            // One row per listed file plus row 0 for the column headers, so three files give four
            // rows.
            ClassTable tDataTable = new ClassTable(LisFiles.Columns.Count, LisFiles.Items.Count + 1);
            ClassTable tSizesTable = new ClassTable(LisFiles.Columns.Count, 1);

            // row 0 holds the column headers, the sizes are percentages of the width
            for (int iColumn = 0; iColumn < LisFiles.Columns.Count; iColumn++)
            {
                tDataTable.SetData(iColumn, 0, LisFiles.Columns[iColumn].Text);
                // The name column gets 30 and every other column gets 70.
                tSizesTable.SetData(iColumn, 0, (iColumn == ClassOptions.ARCHIVER_COL_NAME ? 30 : 70).ToString());
                for (int iRow = 0; iRow < LisFiles.Items.Count; iRow++)
                    tDataTable.SetData(iColumn, iRow + 1, LisFiles.Items[iRow].SubItems[iColumn].Text);
            }

            ClassPrintPreview tPreview = new ClassPrintPreview(Font, tGraphics, iWidth, iHeight, tDataTable, tSizesTable);
            tPreview.SetOptions(Text, true, true, true);
            return tPreview;
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A full preview over all rows is built again for each page; only the start row
            // changes.
            ClassPrintPreview tPreview = CreatePrintPreview(e.Graphics, e.PageBounds.Width, e.PageBounds.Height);

            tPreview.SetCurrentPage(m_iPrintPage);
            tPreview.DrawHeader();
            // Page 1 starts at data row 1, just below the header row; page 2 starts at row 1 +
            // CPPRV_LINECOUNT, and so on.
            tPreview.DrawTable(1 + (m_iPrintPage - 1) * ClassPrintPreview.CPPRV_LINECOUNT);
            // More pages are requested until the last page of the preview's page count has been
            // printed, then the counter moves on.
            e.HasMorePages = m_iPrintPage < tPreview.GetPageCount();
            m_iPrintPage++;
        }

        private void MnuLogShow_Click(object sender, EventArgs e)
        {
            // The log menu items hand straight over to the log file object.
            m_tLogFile.ShowLogFile();
        }

        private void MnuLogClear_Click(object sender, EventArgs e)
        {
            m_tLogFile.ClearLogFile();
        }

        private void MnuLogArchive_Click(object sender, EventArgs e)
        {
            m_tLogFile.ArchiveLogFile();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            FrmHelp tForm = new FrmHelp(Font, m_tLanguage, m_tOptions);
            tForm.ShowDialog(this);
        }

        private void SetLanguage()
        {
            // The caption goes through UpdateCaption so it keeps the file count.
            UpdateCaption();
            LblFilter.Text = m_tLanguage.EntryGetString("FrmArchiver.LblFilter", "Filter");
            BtnAdd.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnAdd", "Add folder");
            BtnRemove.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnRemove", "Remove");
            BtnClear.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnClear", "Clear");
            BtnRename.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnRename", "Rename");
            BtnArchive.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnArchive", "Archive");
            BtnDate.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnDate", "File date");
            BtnTags.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnTags", "Tags");
            BtnUndo.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnUndo", "Undo");
            BtnProperties.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnProperties", "Properties");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnPrint", "Print");
            BtnLog.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnLog", "Log file");
            MnuLogShow.Text = m_tLanguage.EntryGetString("FrmArchiver.MnuLogShow", "Show");
            MnuLogClear.Text = m_tLanguage.EntryGetString("FrmArchiver.MnuLogClear", "Clear");
            MnuLogArchive.Text = m_tLanguage.EntryGetString("FrmArchiver.MnuLogArchive", "Archive");
            BtnHelp.Text = m_tLanguage.EntryGetString("FrmArchiver.BtnHelp", "Help");
            // These column headers also become the header row of the printout.
            LisFiles.Columns[ClassOptions.ARCHIVER_COL_NAME].Text = m_tLanguage.EntryGetString("FrmArchiver.LisFiles0", "File name");
            LisFiles.Columns[ClassOptions.ARCHIVER_COL_PATH].Text = m_tLanguage.EntryGetString("FrmArchiver.LisFiles1", "Path");
        }
    }
}
