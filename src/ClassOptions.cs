/*
 * Holds the settings that the main window shares with every dialog: the names of the per-folder
 * settings files, the column indexes of the dialogs' list views, the confirmation and preview
 * switches, recent values, form positions and colors. They are kept between runs in one settings
 * file written with ClassInit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Archiver
{
    /// <summary>
    /// The constructor sets every default. LoadFromFile then overwrites only the entries present in
    /// the settings file, and SaveToFile writes everything back under the same key names.
    /// </summary>
    public class ClassOptions
    {
        // per-folder settings files of the dialogs
        public static string ARCHIVER_ARCHIVINGFILE = "Archiving";
        public static string ARCHIVER_ARCHIVINGFILE_EXT = ".arc";
        public static string ARCHIVER_RENAMINGFILE = "Renaming";
        public static string ARCHIVER_RENAMINGFILE_EXT = ".ren";
        public static string ARCHIVER_TAGFILE = "Tagging";
        public static string ARCHIVER_TAGFILE_EXT = ".tag";
        /// <summary>
        /// ClearAllUndo strips the extension to get "Undo" and deletes every file in the log folder
        /// whose name contains it.
        /// </summary>
        public static string ARCHIVER_UNDOFILE = "Undo.xml";
        public static string ARCHIVER_LOGFILE = "Archiver.log";
        public static string ARCHIVER_OPTIONSFILE = "Archiver.xml";
        /// <summary>
        /// Undo date values are written and parsed with this format and the invariant culture, so
        /// they read back the same under any locale. Its resolution is one second.
        /// </summary>
        public static string ARCHIVER_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public static string ARCHIVER_LINEFEED = "\r\n";
        /// <summary>
        /// Separates the three dates in CombineFileDates. SplitCombinedFileDates requires exactly
        /// three parts, so the date format must not contain this character.
        /// </summary>
        public static string ARCHIVER_DATE_SEPARATOR = "|";
        /// <summary>
        /// The number of recent-value slots: each buffer array has this length, and both load and
        /// save loop over exactly this many keys.
        /// </summary>
        public static int ARCHIVER_MAX_RECENT = 10;

        // columns of the main list
        public static int ARCHIVER_COL_NAME = 0;
        /// <summary>
        /// ARCHIVER_COL_NAME and ARCHIVER_COL_PATH follow the order in which ColName and ColPath
        /// are added to LisFiles.
        /// </summary>
        public static int ARCHIVER_COL_PATH = 1;

        // columns of the dialogs' lists
        public static int ARCHIVE_COL_NAME = 0;
        public static int ARCHIVE_COL_OLDFOLDER = 1;
        public static int ARCHIVE_COL_NEWFOLDER = 2;
        public static int DATE_COL_NAME = 0;
        public static int DATE_COL_OLDDATE = 1;
        public static int DATE_COL_NEWDATE = 2;
        public static int RENAME_COL_OLDNAME = 0;
        public static int RENAME_COL_NEWNAME = 1;
        public static int RENAME_TABINDEX_MANUAL = 3;
        public static int UNDO_COL_NAME = 0;
        public static int UNDO_COL_OLDVALUE = 1;
        public static int UNDO_COL_NEWVALUE = 2;
        public static int TAGS_COL_NAME = 0;
        public static int TAGS_COL_TITLE = 1;
        public static int TAGS_COL_NEWTITLE = 2;
        public static int TAGS_COL_ARTIST = 3;
        public static int TAGS_COL_NEWARTIST = 4;
        public static int TAGS_COL_ALBUM = 5;
        public static int TAGS_COL_NEWALBUM = 6;
        public static int TAGS_COL_YEAR = 7;
        public static int TAGS_COL_NEWYEAR = 8;
        public static int TAGS_COL_TRACKNO = 9;
        public static int TAGS_COL_NEWTRACKNO = 10;

        // image indexes of the shared image list
        public static int IMAGE_INDEX_OK = 0;
        /// <summary>
        /// GetResultImageIndex maps a result to one of these two indexes.
        /// </summary>
        public static int IMAGE_INDEX_FAILED = 1;

        /// <summary>
        /// All switches default to true except m_bDeactivateRecent. Each is stored under its name
        /// without the m_b prefix.
        /// </summary>
        public bool m_bArchiveConfirmChanges;
        public bool m_bArchivePreview;
        public bool m_bArchiveRemoveSources;
        public bool m_bDateConfirmChanges;
        public bool m_bDatePreview;
        public bool m_bDeactivateRecent;
        public bool m_bId3TagsConfirmChanges;
        public bool m_bRenameCalcDigits;
        public bool m_bRenameConfirmChanges;
        public bool m_bRenamePreview;
        public bool m_bUndoConfirmChanges;
        public bool m_bUpdateAfterUndo;

        /// <summary>
        /// Handed to every ClassInit this class creates to read or write the settings file.
        /// </summary>
        public string m_sCharset;
        public string m_sCharsetInternal;
        public string m_sDateTimeFormat;
        public string m_sLogDir;
        /// <summary>
        /// Set from Path.DirectorySeparatorChar before m_sLogDir is set, because AddPathSeparator
        /// reads it.
        /// </summary>
        public string m_sPathSeparator;
        public string m_sLastFolder;
        public string m_sLastFilter;

        /// <summary>
        /// Each array holds ARCHIVER_MAX_RECENT strings and is never null after construction. A
        /// slot missing from the file loads as "".
        /// </summary>
        public string[] m_saArchivingFolders;
        public string[] m_saSearchBuffers;
        public string[] m_saReplaceBuffers;

        public Font m_tEditFont;
        public ClassFormColors m_tFormColors;
        public ClassDefaults m_tDefaults;

        /// <summary>
        /// Each position object's name becomes its key prefix in the settings file. For example,
        /// "Rename" gives RenameFormLeft.
        /// </summary>
        public ClassFormPosition m_tPosMainForm;
        public ClassFormPosition m_tPosArchiveForm;
        public ClassFormPosition m_tPosDateForm;
        public ClassFormPosition m_tPosEditorForm;
        public ClassFormPosition m_tPosId3TagsForm;
        public ClassFormPosition m_tPosRenameForm;
        public ClassFormPosition m_tPosUndoForm;

        /// <summary>
        /// The screen DPI given at construction, which CalcDPIValue scales sizes by.
        /// </summary>
        private int m_iDPIValue;

        public ClassOptions(string sLogDir, int iDPIValue)
        {
            // This must run before AddPathSeparator is called on the next line, or the separator
            // would be null.
            m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
            m_sLogDir = AddPathSeparator(sLogDir);
            m_iDPIValue = iDPIValue;

            m_bArchiveConfirmChanges = true;
            m_bArchivePreview = true;
            m_bArchiveRemoveSources = true;
            m_bDateConfirmChanges = true;
            m_bDatePreview = true;
            m_bDeactivateRecent = false;
            m_bId3TagsConfirmChanges = true;
            m_bRenameCalcDigits = true;
            m_bRenameConfirmChanges = true;
            m_bRenamePreview = true;
            m_bUndoConfirmChanges = true;
            m_bUpdateAfterUndo = true;

            m_sCharset = ClassInit.CINIT_CHARSET_DEF;
            m_sCharsetInternal = ClassInit.CINIT_CHARSET_DEF;
            m_sDateTimeFormat = ARCHIVER_DATETIME_FORMAT;
            m_sLastFolder = "";
            m_sLastFilter = "*.*";

            // Filling every slot with "" lets SaveToFile write all of them without null checks.
            m_saArchivingFolders = CreateBuffer(ARCHIVER_MAX_RECENT);
            m_saSearchBuffers = CreateBuffer(ARCHIVER_MAX_RECENT);
            m_saReplaceBuffers = CreateBuffer(ARCHIVER_MAX_RECENT);

            m_tEditFont = new Font(FontFamily.GenericMonospace, 9.0f);
            m_tFormColors = new ClassFormColors();
            m_tDefaults = new ClassDefaults();

            m_tPosMainForm = new ClassFormPosition("Main");
            m_tPosArchiveForm = new ClassFormPosition("Archive");
            m_tPosDateForm = new ClassFormPosition("Date");
            m_tPosEditorForm = new ClassFormPosition("Editor");
            m_tPosId3TagsForm = new ClassFormPosition("Id3Tags");
            m_tPosRenameForm = new ClassFormPosition("Rename");
            m_tPosUndoForm = new ClassFormPosition("Undo");
        }

        // ---------- settings file ------------

        public bool LoadFromFile(string sFileName)
        {
            // The entries below are read whatever the load returned. Each lookup passes the value
            // already held as its fallback, so an entry missing from the file keeps the
            // constructor's value.
            ClassInit tInit = new ClassInit(true, m_sCharset);
            bool bRet = tInit.LoadFromFile(sFileName, true);

            m_bArchiveConfirmChanges = tInit.EntryGetBool("ArchiveConfirmChanges", m_bArchiveConfirmChanges);
            m_bArchivePreview = tInit.EntryGetBool("ArchivePreview", m_bArchivePreview);
            m_bArchiveRemoveSources = tInit.EntryGetBool("ArchiveRemoveSources", m_bArchiveRemoveSources);
            m_bDateConfirmChanges = tInit.EntryGetBool("DateConfirmChanges", m_bDateConfirmChanges);
            m_bDatePreview = tInit.EntryGetBool("DatePreview", m_bDatePreview);
            m_bDeactivateRecent = tInit.EntryGetBool("DeactivateRecent", m_bDeactivateRecent);
            m_bId3TagsConfirmChanges = tInit.EntryGetBool("Id3TagsConfirmChanges", m_bId3TagsConfirmChanges);
            m_bRenameCalcDigits = tInit.EntryGetBool("RenameCalcDigits", m_bRenameCalcDigits);
            m_bRenameConfirmChanges = tInit.EntryGetBool("RenameConfirmChanges", m_bRenameConfirmChanges);
            m_bRenamePreview = tInit.EntryGetBool("RenamePreview", m_bRenamePreview);
            m_bUndoConfirmChanges = tInit.EntryGetBool("UndoConfirmChanges", m_bUndoConfirmChanges);
            m_bUpdateAfterUndo = tInit.EntryGetBool("UpdateAfterUndo", m_bUpdateAfterUndo);
            m_sDateTimeFormat = tInit.EntryGetString("DateTimeFormat", m_sDateTimeFormat);
            m_sLastFolder = tInit.EntryGetString("LastFolder", m_sLastFolder);
            m_sLastFilter = tInit.EntryGetString("LastFilter", m_sLastFilter);

            // Recent slots fall back to "" rather than the held value, so a slot missing from the
            // file is cleared instead of kept.
            for (int i = 0; i < ARCHIVER_MAX_RECENT; i++)
            {
                m_saArchivingFolders[i] = tInit.EntryGetStringEmptyAllowed("ArchivingFolder" + i.ToString(), "");
                m_saSearchBuffers[i] = tInit.EntryGetStringEmptyAllowed("SearchBuffer" + i.ToString(), "");
                m_saReplaceBuffers[i] = tInit.EntryGetStringEmptyAllowed("ReplaceBuffer" + i.ToString(), "");
            }

            // The defaults and the form positions read from the same ClassInit as the flat entries
            // above, so their key names must not clash with them.
            m_tDefaults.LoadFromInit(tInit);

            m_tPosMainForm.LoadFromInit(tInit);
            m_tPosArchiveForm.LoadFromInit(tInit);
            m_tPosDateForm.LoadFromInit(tInit);
            m_tPosEditorForm.LoadFromInit(tInit);
            m_tPosId3TagsForm.LoadFromInit(tInit);
            m_tPosRenameForm.LoadFromInit(tInit);
            m_tPosUndoForm.LoadFromInit(tInit);

            return bRet;
        }

        public bool SaveToFile(string sFileName)
        {
            // A fresh ClassInit is built, so only the entries added below reach the file. Every
            // key must match the one in LoadFromFile.
            ClassInit tInit = new ClassInit(true, m_sCharset);

            tInit.EntryAddBool("ArchiveConfirmChanges", m_bArchiveConfirmChanges);
            tInit.EntryAddBool("ArchivePreview", m_bArchivePreview);
            tInit.EntryAddBool("ArchiveRemoveSources", m_bArchiveRemoveSources);
            tInit.EntryAddBool("DateConfirmChanges", m_bDateConfirmChanges);
            tInit.EntryAddBool("DatePreview", m_bDatePreview);
            tInit.EntryAddBool("DeactivateRecent", m_bDeactivateRecent);
            tInit.EntryAddBool("Id3TagsConfirmChanges", m_bId3TagsConfirmChanges);
            tInit.EntryAddBool("RenameCalcDigits", m_bRenameCalcDigits);
            tInit.EntryAddBool("RenameConfirmChanges", m_bRenameConfirmChanges);
            tInit.EntryAddBool("RenamePreview", m_bRenamePreview);
            tInit.EntryAddBool("UndoConfirmChanges", m_bUndoConfirmChanges);
            tInit.EntryAddBool("UpdateAfterUndo", m_bUpdateAfterUndo);
            tInit.EntryAddString("DateTimeFormat", m_sDateTimeFormat);
            tInit.EntryAddString("LastFolder", m_sLastFolder);
            tInit.EntryAddString("LastFilter", m_sLastFilter);

            for (int i = 0; i < ARCHIVER_MAX_RECENT; i++)
            {
                tInit.EntryAddString("ArchivingFolder" + i.ToString(), m_saArchivingFolders[i]);
                tInit.EntryAddString("SearchBuffer" + i.ToString(), m_saSearchBuffers[i]);
                tInit.EntryAddString("ReplaceBuffer" + i.ToString(), m_saReplaceBuffers[i]);
            }

            m_tDefaults.SaveToInit(tInit);

            m_tPosMainForm.SaveToInit(tInit);
            m_tPosArchiveForm.SaveToInit(tInit);
            m_tPosDateForm.SaveToInit(tInit);
            m_tPosEditorForm.SaveToInit(tInit);
            m_tPosId3TagsForm.SaveToInit(tInit);
            m_tPosRenameForm.SaveToInit(tInit);
            m_tPosUndoForm.SaveToInit(tInit);

            return tInit.SaveToFile(sFileName, false);
        }

        // ---------- helper ------------

        public string AddPathSeparator(string sPath)
        {
            // Null and "" come back unchanged, and a path that already ends in the separator is
            // not doubled. For example, "logs" becomes "logs\" on Windows.
            if (sPath == null || sPath == "" || sPath.EndsWith(m_sPathSeparator))
                return sPath;

            return sPath + m_sPathSeparator;
        }

        public int CalcDPIValue(int iOriginValue)
        {
            // Sizes are scaled only when the DPI is above ClassPrintPreview's default; lower
            // values leave them as they are. Multiplying before dividing keeps integer precision.
            // At twice the default, 100 becomes 200; at 1.5 times, 15 becomes 22 because the
            // fraction is cut off.
            if (m_iDPIValue > ClassPrintPreview.CPPRV_DEF_DPI)
                return (iOriginValue * m_iDPIValue) / ClassPrintPreview.CPPRV_DEF_DPI;

            return iOriginValue;
        }

        // true marks a failed or conflicting entry
        public int GetResultImageIndex(bool bFailed)
        {
            return bFailed ? IMAGE_INDEX_FAILED : IMAGE_INDEX_OK;
        }

        public bool ClearAllUndo()
        {
            // The extension is removed, and the rest is matched anywhere in a file name.
            string sFixName = Path.GetFileNameWithoutExtension(ARCHIVER_UNDOFILE);

            try
            {
                // Deletion stops at the first error, and the method returns false; files already
                // deleted stay deleted. A missing log folder also makes GetFiles throw and returns
                // false.
                foreach (string sFile in Directory.GetFiles(m_sLogDir))
                {
                    if (Path.GetFileName(sFile).Contains(sFixName))
                        File.Delete(sFile);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // the undo file's value of a date change: creation, last access and last write date
        public string CombineFileDates(DateTime tCreationTime, DateTime tLastAccessTime, DateTime tLastWriteTime)
        {
            // The order is creation, last access, last write, and SplitCombinedFileDates reads
            // them back in that order.
            return tCreationTime.ToString(ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture) + ARCHIVER_DATE_SEPARATOR +
                   tLastAccessTime.ToString(ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture) + ARCHIVER_DATE_SEPARATOR +
                   tLastWriteTime.ToString(ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture);
        }

        public bool SplitCombinedFileDates(string sDates, ref DateTime tCreationTime, ref DateTime tLastAccessTime, ref DateTime tLastWriteTime)
        {
            // StringSplitOptions.None keeps empty parts, so a value with an empty date still
            // yields three parts and then fails when parsed.
            string[] saDates = sDates.Split(new string[] { ARCHIVER_DATE_SEPARATOR }, StringSplitOptions.None);

            // A separator inside any part, or a missing one, changes the count and rejects the
            // whole value.
            if (saDates.Length != 3)
                return false;

            // The parses run in order and stop at the first failure. TryParseExact sets that
            // reference to DateTime.MinValue and leaves the later ones as they were, so the three
            // values are meaningful only when the result is true.
            return DateTime.TryParseExact(saDates[0], ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out tCreationTime) &&
                   DateTime.TryParseExact(saDates[1], ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out tLastAccessTime) &&
                   DateTime.TryParseExact(saDates[2], ARCHIVER_DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out tLastWriteTime);
        }

        private string[] CreateBuffer(int iCount)
        {
            // Each slot is set to "" because new string arrays start with null entries.
            string[] saBuffer = new string[iCount];

            for (int i = 0; i < iCount; i++)
                saBuffer[i] = "";

            return saBuffer;
        }
    }
}
