/*
 * Turns source file paths into target paths for batch renaming, driven by public option fields
 * that LoadFromFile and SaveToFile keep in a settings file named after the archive extension mask.
 * For each file, GetRenamingName fills a template of placeholder tags with a fixed new name, a
 * slice of the old name, a counter, a slice of the parent folder name and a file date. It then
 * applies the new type, the case change, character removal and replacement, and prefixes the
 * directory. In manual mode the names come instead from m_slManualFiles, paired by index with
 * m_slFiles. GetZIPToFileName runs the first file through the same steps with the ZIP template and
 * no counter to name an archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Archiver
{
    public class ClassRenaming
    {
        // CONST
        public static string CLASSREN_NEWNAME;
        /// <summary>
        /// The tags and defaults are assigned by the static constructor before any instance exists.
        /// </summary>
        public static string CLASSREN_OLDNAME;
        public static string CLASSREN_NUMBER;
        public static string CLASSREN_FOLDER;
        public static string CLASSREN_DATE;
        public static string CLASSREN_DATEFORMAT_DEF;
        public static string CLASSREN_PATH_SEPARATOR;
        public static string CLASSREN_ORDER_DEF;
        public static string CLASSREN_ZIPTOFILENAME_DEF;
        /// <summary>
        /// CLASSREN_NONEVAL (-1) as a start or end index means no bound; GetSubString and
        /// ChangeCase then use the first or last character.
        /// </summary>
        public static int CLASSREN_NONEVAL;
        /// <summary>
        /// Size of m_saRenameByNameNewName and the number of RenameByNameNewName0.. entries loaded
        /// and saved.
        /// </summary>
        public static int CLASSREN_MAXNAMES;

        // VARIABLES
        public Boolean m_bRenameByName;
        public String m_sRenameByNameNewName;
        /// <summary>
        /// Only loaded and saved in this class; GetRenamingName uses m_sRenameByNameNewName alone.
        /// </summary>
        public String[] m_saRenameByNameNewName;
        public Boolean m_bRenameByNumber;
        public String m_sRenameByNumberStart;
        public int m_iRenameByNumberDigits;
        public String m_sRenameByNumberFill;
        public int m_iRenameByNumberRadix;
        public Boolean m_bRenameByDate;
        public String m_sRenameByDateFormat;
        /// <summary>
        /// This field is not read from or written to the settings file, so it keeps its ClearValues
        /// default of LastAccess unless a caller sets it.
        /// </summary>
        public ClassDirectory.DirectoryDateType m_tRenameByDateType;
        public Boolean m_bRenameByOldName;
        public int m_iRenameByOldNameStart;
        public int m_iRenameByOldNameEnd;
        public Boolean m_bRenameByFolder;
        public int m_iRenameByFolderStart;
        public int m_iRenameByFolderEnd;
        public Boolean m_bRenameByType;
        public String m_sRenameByTypeNewType;
        public Boolean m_bRenameByNewFolder;
        public String m_sRenameByNewFolderName;
        public Boolean m_bRenameToZIPFile;
        public String m_sRenameToZIPFileName;
        public Boolean m_bRenameByCase;
        public Boolean m_bRenameByCaseUpper;
        public int m_iRenameByCaseStart;
        public int m_iRenameByCaseEnd;
        public Boolean m_bRenameByRemove;
        public String m_sRenameByRemoveChars;
        public Boolean m_bRenameByReplace;
        public Boolean m_bRenameByReplaceRegEx;
        public String m_sRenameByReplaceOldValue;
        public String m_sRenameByReplaceNewValue;
        /// <summary>
        /// Template of placeholder tags that BuildRenamingNameOrder fills.
        /// </summary>
        public String m_sRenameNameOrder;
        public String m_sExtensions;
        /// <summary>
        /// m_slFiles holds the source paths; in manual mode m_slManualFiles supplies the new name
        /// for the entry with the same index.
        /// </summary>
        public List<string> m_slFiles;
        public Boolean m_bManualRenaming;
        public List<string> m_slManualFiles;

        /// <summary>
        /// Passed to ClassInit for reading and writing the settings file.
        /// </summary>
        private string m_sCharset;

        // STATIC CONSTRUCTOR
        static ClassRenaming()
        {
            CLASSREN_NEWNAME = "<newname>";
            CLASSREN_OLDNAME = "<oldname>";
            CLASSREN_NUMBER = "<number>";
            CLASSREN_FOLDER = "<folder>";
            CLASSREN_DATE = "<date>";
            CLASSREN_DATEFORMAT_DEF = "yyyy-MM-dd HH:mm:ss";
            CLASSREN_PATH_SEPARATOR = Path.DirectorySeparatorChar.ToString();
            // The default template joins the pieces in the order new name, old name, folder, date,
            // number.
            CLASSREN_ORDER_DEF = CLASSREN_NEWNAME + CLASSREN_OLDNAME + CLASSREN_FOLDER + CLASSREN_DATE + CLASSREN_NUMBER;
            CLASSREN_ZIPTOFILENAME_DEF = CLASSREN_NEWNAME;
            CLASSREN_NONEVAL = -1;
            CLASSREN_MAXNAMES = 30;
        }

        // CONSTRUCTOR
        public ClassRenaming(string sCharset)
        {
            // init variables
            ClearValues();
            m_sCharset = sCharset;
        }

        public void ClearValues()
        {
            m_bRenameByName = false;
            m_sRenameByNameNewName = "";
            // A fresh array of CLASSREN_MAXNAMES null entries; LoadFromFile fills each with a
            // string.
            m_saRenameByNameNewName = new string[CLASSREN_MAXNAMES];
            m_bRenameByNumber = false;
            // Numbering defaults to start "1", two digits, fill "0", base 10, so counter 0 gives
            // "01".
            m_sRenameByNumberStart = "1";
            m_iRenameByNumberDigits = 2;
            m_sRenameByNumberFill = "0";
            m_iRenameByNumberRadix = 10;
            m_bRenameByDate = false;
            m_sRenameByDateFormat = CLASSREN_DATEFORMAT_DEF;
            m_tRenameByDateType = ClassDirectory.DirectoryDateType.LastAccess;
            m_bRenameByOldName = false;
            m_iRenameByOldNameStart = CLASSREN_NONEVAL;
            m_iRenameByOldNameEnd = CLASSREN_NONEVAL;
            m_bRenameByFolder = false;
            m_iRenameByFolderStart = CLASSREN_NONEVAL;
            m_iRenameByFolderEnd = CLASSREN_NONEVAL;
            m_bRenameByType = false;
            m_sRenameByTypeNewType = "";
            m_bRenameByNewFolder = false;
            m_sRenameByNewFolderName = "";
            m_bRenameToZIPFile = false;
            m_sRenameToZIPFileName = CLASSREN_ZIPTOFILENAME_DEF;
            m_bRenameByCase = false;
            m_bRenameByCaseUpper = false;
            m_iRenameByCaseStart = CLASSREN_NONEVAL;
            m_iRenameByCaseEnd = CLASSREN_NONEVAL;
            m_bRenameByRemove = false;
            m_sRenameByRemoveChars = "";
            m_bRenameByReplace = false;
            m_bRenameByReplaceRegEx = false;
            m_sRenameByReplaceOldValue = "";
            m_sRenameByReplaceNewValue = "";
            m_sRenameNameOrder = CLASSREN_ORDER_DEF;
            m_sExtensions = "";
            m_slFiles = new List<string>();
            m_bManualRenaming = false;
            m_slManualFiles = new List<string>();
        }

        public void SetCharset(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public string GetCharset()
        {
            return m_sCharset;
        }

        /// <summary>
        /// Reads every option from a settings file named after the extension mask; each read passes
        /// a fallback value. The fields are assigned even when ClassInit reports a failed load, and
        /// that result is returned.
        /// </summary>
        public Boolean LoadFromFile(string sFolder, string sExtensions)
        {
            // create init class
            ClassInit tRenameFile = new ClassInit(true, m_sCharset);

            // remember the extension
            m_sExtensions = sExtensions;

            string sRenameFile;

            // remove the star and the question mark
            string sExtDummy = m_sExtensions.Replace("*", "");
            // Wildcards are stripped so the mask can become part of a file name, e.g. "*.jpg"
            // becomes ".jpg" between ARCHIVER_RENAMINGFILE and ARCHIVER_RENAMINGFILE_EXT.
            sExtDummy = sExtDummy.Replace("?", "");

            // the renaming file
            sRenameFile = sFolder + ClassOptions.ARCHIVER_RENAMINGFILE + sExtDummy + 
                    ClassOptions.ARCHIVER_RENAMINGFILE_EXT;

            // load the file
            Boolean bRet = tRenameFile.LoadFromFile(sRenameFile, true);

            m_bRenameByName = tRenameFile.EntryGetBool("RenameByName", false);
            m_sRenameByNameNewName = tRenameFile.EntryGetString("RenameByNameNewName", "");

            for (int i = 0; i < CLASSREN_MAXNAMES; i++)
                m_saRenameByNameNewName[i] = tRenameFile.EntryGetString("RenameByNameNewName" + i.ToString(), "");

            m_bRenameByNumber = tRenameFile.EntryGetBool("RenameByNumber", false);
            // The fallback here is an empty string, unlike the "1" set by ClearValues; if parsing
            // it throws, BuildRenamingNumber falls back to iNumber + 1.
            m_sRenameByNumberStart = tRenameFile.EntryGetString("RenameByNumberStart", "");
            m_iRenameByNumberDigits = tRenameFile.EntryGetInt("RenameByNumberDigits", 2);
            m_sRenameByNumberFill = tRenameFile.EntryGetString("RenameByNumberFill", "0");
            m_iRenameByNumberRadix = tRenameFile.EntryGetInt("RenameByNumberRadix", 10);
            m_bRenameByDate = tRenameFile.EntryGetBool("RenameByDate", false);
            m_sRenameByDateFormat = tRenameFile.EntryGetString("RenameByDateFormat", CLASSREN_DATEFORMAT_DEF);
            m_bRenameByOldName = tRenameFile.EntryGetBool("RenameByOldName", false);
            m_iRenameByOldNameStart = tRenameFile.EntryGetInt("RenameByOldNameStart", CLASSREN_NONEVAL);
            m_iRenameByOldNameEnd = tRenameFile.EntryGetInt("RenameByOldNameEnd", CLASSREN_NONEVAL);
            m_bRenameByFolder = tRenameFile.EntryGetBool("RenameByFolder", false);
            m_iRenameByFolderStart = tRenameFile.EntryGetInt("RenameByFolderStart", CLASSREN_NONEVAL);
            m_iRenameByFolderEnd = tRenameFile.EntryGetInt("RenameByFolderEnd", CLASSREN_NONEVAL);
            m_bRenameByType = tRenameFile.EntryGetBool("RenameByType", false);
            m_sRenameByTypeNewType = tRenameFile.EntryGetString("RenameByTypeNewType", "");
            m_bRenameByNewFolder = tRenameFile.EntryGetBool("RenameByNewFolder", false);
            m_sRenameByNewFolderName = tRenameFile.EntryGetString("RenameByNewFolderName", "");
            m_bRenameToZIPFile = tRenameFile.EntryGetBool("RenameToZIPFile", false);
            m_sRenameToZIPFileName = tRenameFile.EntryGetString("RenameToZIPFileName", CLASSREN_ZIPTOFILENAME_DEF);
            m_bRenameByCase = tRenameFile.EntryGetBool("RenameByCase", false);
            m_bRenameByCaseUpper = tRenameFile.EntryGetBool("RenameByCaseUpper", false);
            m_iRenameByCaseStart = tRenameFile.EntryGetInt("RenameByCaseStart", CLASSREN_NONEVAL);
            m_iRenameByCaseEnd = tRenameFile.EntryGetInt("RenameByCaseEnd", CLASSREN_NONEVAL);
            m_bRenameByRemove = tRenameFile.EntryGetBool("RenameByRemove", false);
            m_sRenameByRemoveChars = tRenameFile.EntryGetString("RenameByRemoveChars", "");
            m_bRenameByReplace = tRenameFile.EntryGetBool("RenameByReplace", false);
            m_bRenameByReplaceRegEx = tRenameFile.EntryGetBool("RenameByReplaceRegEx", false);
            m_sRenameByReplaceOldValue = tRenameFile.EntryGetString("RenameByReplaceOldValue", "");
            m_sRenameByReplaceNewValue = tRenameFile.EntryGetString("RenameByReplaceNewValue", "");
            m_sRenameNameOrder = tRenameFile.EntryGetString("RenameNameOrder", CLASSREN_ORDER_DEF);
            // The stored mask replaces the argument after loading, while the file name above was
            // built from the argument.
            m_sExtensions = tRenameFile.EntryGetString("ArchiveExtensions", sExtensions);

            // return the load state
            return bRet;
        }

        /// <summary>
        /// Writes the options under the same keys LoadFromFile reads, to a path derived from
        /// sExtensions in the same way, so a save and a load with the same folder and mask address
        /// the same file.
        /// </summary>
        public Boolean SaveToFile(string sFolder, string sExtensions)
        {
            // create init class
            ClassInit tRenameFile = new ClassInit(true, m_sCharset);

            // remember the extension
            m_sExtensions = sExtensions;

            // add all variables
            tRenameFile.EntryAddBool("RenameByName", m_bRenameByName);
            tRenameFile.EntryAddString("RenameByNameNewName", m_sRenameByNameNewName);

            for (int i = 0; i < CLASSREN_MAXNAMES; i++)
                tRenameFile.EntryAddString("RenameByNameNewName" + i.ToString(), m_saRenameByNameNewName[i]);

            tRenameFile.EntryAddBool("RenameByNumber", m_bRenameByNumber);
            tRenameFile.EntryAddString("RenameByNumberStart", m_sRenameByNumberStart);
            tRenameFile.EntryAddInt("RenameByNumberDigits", m_iRenameByNumberDigits);
            tRenameFile.EntryAddString("RenameByNumberFill", m_sRenameByNumberFill);
            tRenameFile.EntryAddInt("RenameByNumberRadix", m_iRenameByNumberRadix);
            tRenameFile.EntryAddBool("RenameByDate", m_bRenameByDate);
            tRenameFile.EntryAddString("RenameByDateFormat", m_sRenameByDateFormat);
            tRenameFile.EntryAddBool("RenameByOldName", m_bRenameByOldName);
            tRenameFile.EntryAddInt("RenameByOldNameStart", m_iRenameByOldNameStart);
            tRenameFile.EntryAddInt("RenameByOldNameEnd", m_iRenameByOldNameEnd);
            tRenameFile.EntryAddBool("RenameByFolder", m_bRenameByFolder);
            tRenameFile.EntryAddInt("RenameByFolderStart", m_iRenameByFolderStart);
            tRenameFile.EntryAddInt("RenameByFolderEnd", m_iRenameByFolderEnd);
            tRenameFile.EntryAddBool("RenameByType", m_bRenameByType);
            tRenameFile.EntryAddString("RenameByTypeNewType", m_sRenameByTypeNewType);
            tRenameFile.EntryAddBool("RenameByNewFolder", m_bRenameByNewFolder);
            tRenameFile.EntryAddString("RenameByNewFolderName", m_sRenameByNewFolderName);
            tRenameFile.EntryAddBool("RenameToZIPFile", m_bRenameToZIPFile);
            tRenameFile.EntryAddString("RenameToZIPFileName", m_sRenameToZIPFileName);
            tRenameFile.EntryAddBool("RenameByCase", m_bRenameByCase);
            tRenameFile.EntryAddBool("RenameByCaseUpper", m_bRenameByCaseUpper);
            tRenameFile.EntryAddInt("RenameByCaseStart", m_iRenameByCaseStart);
            tRenameFile.EntryAddInt("RenameByCaseEnd", m_iRenameByCaseEnd);
            tRenameFile.EntryAddBool("RenameByRemove", m_bRenameByRemove);
            tRenameFile.EntryAddString("RenameByRemoveChars", m_sRenameByRemoveChars);
            tRenameFile.EntryAddString("RenameByRemoveChars", m_sRenameByRemoveChars);
            tRenameFile.EntryAddBool("RenameByReplace", m_bRenameByReplace);
            tRenameFile.EntryAddBool("RenameByReplaceRegEx", m_bRenameByReplaceRegEx);
            tRenameFile.EntryAddString("RenameByReplaceOldValue", m_sRenameByReplaceOldValue);
            tRenameFile.EntryAddString("RenameByReplaceNewValue", m_sRenameByReplaceNewValue);
            tRenameFile.EntryAddString("RenameNameOrder", m_sRenameNameOrder);
            tRenameFile.EntryAddString("ArchiveExtensions", m_sExtensions);

            string sRenameFile;

            // remove the star and the question mark
            string sExtDummy = m_sExtensions.Replace("*", "");
            // Same name derivation as in LoadFromFile; the two must stay identical for saved
            // settings to be found again.
            sExtDummy = sExtDummy.Replace("?", "");

            // the renaming file
            sRenameFile = sFolder + ClassOptions.ARCHIVER_RENAMINGFILE + sExtDummy + 
                          ClassOptions.ARCHIVER_RENAMINGFILE_EXT;

            // save to file
            return tRenameFile.SaveToFile(sRenameFile, false);
        }

        /// <summary>
        /// In manual mode the counter is ignored and the name comes from m_slManualFiles; otherwise
        /// m_slFiles[iIndex] goes through the stored template with iNumber as the counter offset.
        /// </summary>
        public string GetRenamingName(int iIndex, int iNumber)
        {
            // check if manual extraction
            if (m_bManualRenaming)
                return GetManualRenamingName(iIndex);

            // simple renaming
            return GetRenamingName(m_slFiles[iIndex], iNumber);
        }

        /// <summary>
        /// Uses the stored template; bSkipNumber leaves the number tag empty.
        /// </summary>
        public string GetRenamingName(string sFileName, int iNumber, Boolean bSkipNumber = false)
        {
            return GetRenamingName(sFileName, m_sRenameNameOrder, iNumber, bSkipNumber);
        }

        /// <summary>
        /// Builds the full target path in fixed steps: the directory (optionally replaced by the
        /// new folder), the base name (template or original), the extension (new type or original),
        /// then case change, character removal and replacement on the name including its extension,
        /// and finally the directory prefix. If the directory cannot be taken from sFileName, the
        /// input is returned unchanged.
        /// </summary>
        public string GetRenamingName(string sFileName, string sNameOrder, int iNumber, Boolean bSkipNumber = false)
        {
            String sReturnValue = "";

            String sNewName = "";
            String sOldName = "";
            String sNumber = "";
            String sFolder = "";
            String sDate = "";

            String sDirectory;

            // the directory
            try
            {
                // get the path
                sDirectory = Path.GetDirectoryName(sFileName);

                // override new folder
                if (m_bRenameByNewFolder) sDirectory = m_sRenameByNewFolderName;
            }
            catch (Exception) { return sFileName; }

            // set the new name by renaming
            if (m_bRenameByName)
            {
                // Example: "C:\photos\trip\IMG_0042.jpg" with new name "Trip_", numbering on
                // (start "1", 3 digits, fill "0", base 10), iNumber 4, the other pieces off and
                // the default template gives "Trip_005", and in the end
                // "C:\photos\trip\Trip_005.jpg".
                sNewName = m_sRenameByNameNewName;
                sOldName = BuildRenamingOldName(sFileName);
                if (!bSkipNumber) sNumber = BuildRenamingNumber(iNumber);
                sFolder = BuildRenamingFolder(sFileName);
                sDate = BuildRenamingDate(sFileName);

                // build name
                sReturnValue = BuildRenamingNameOrder(sNameOrder, sNewName, sOldName, sNumber, sFolder, sDate);
                // Illegal characters are stripped here only from the composed name; the
                // unchanged-name branch below keeps the original name as it is.
                sReturnValue = RemoveIllegalPathChars(sReturnValue);                
            }
            else
                sReturnValue = Path.GetFileNameWithoutExtension(sFileName);

            // set the new type
            if (m_bRenameByType)
                sReturnValue += m_sRenameByTypeNewType;
            else
                sReturnValue += Path.GetExtension(sFileName);

            // change case
            if (m_bRenameByCase)
                sReturnValue = ChangeCase(sReturnValue, m_iRenameByCaseStart, m_iRenameByCaseEnd, 
                                          m_bRenameByCaseUpper);

            // remove chars
            if (m_bRenameByRemove)
                sReturnValue = RemoveChars(sReturnValue, m_sRenameByRemoveChars);

            // replace
            if (m_bRenameByReplace)
                sReturnValue = ReplaceValue(sReturnValue, m_sRenameByReplaceOldValue, m_sRenameByReplaceNewValue);

            // The separator is added even when the directory is empty, so a bare "a.jpg" becomes
            // the separator followed by "a.jpg".
            sReturnValue = sDirectory + CLASSREN_PATH_SEPARATOR + sReturnValue;
            return sReturnValue;
        }

        /// <summary>
        /// Returns "" when iIndex is outside either list or path handling throws; otherwise the
        /// original file's directory plus the manual name, with illegal characters removed from the
        /// whole path.
        /// </summary>
        public string GetManualRenamingName(int iIndex)
        {
            // range check
            if (iIndex >= m_slManualFiles.Count || iIndex >= m_slFiles.Count || iIndex < 0) return "";

            string sReturnValue;

            // process the name
            try
            {
                // get the path
                sReturnValue = Path.GetDirectoryName(m_slFiles[iIndex]) + CLASSREN_PATH_SEPARATOR + 
                               m_slManualFiles[iIndex];

                // remove illegal path chars
                sReturnValue = RemoveIllegalPathChars(sReturnValue);
            }
            catch (Exception) { return ""; }

            return sReturnValue;
        }

        /// <summary>
        /// Removes every "&lt;", "&gt;", "|" and "?"; on an exception, such as a null input,
        /// sFileName is returned.
        /// </summary>
        public string RemoveIllegalPathChars(string sFileName)
        {
            try
            {
                sFileName = sFileName.Replace("<", "").Replace(">", "").Replace("|", "").Replace("?", "");
                // a slash is the path separator under Mono and stays there
                return Path.DirectorySeparatorChar == '/' ? sFileName : sFileName.Replace("/", "");
            }
            catch (Exception) { return sFileName; }
        }

        public string GetZIPToFileName(string sPathSeparator)
        {
            return GetZIPToFileName(m_sRenameToZIPFileName, sPathSeparator);
        }

        /// <summary>
        /// Derives the archive path from the first file: in manual mode its manual name, otherwise
        /// the ZIP template run through GetRenamingName with no counter, which takes effect only
        /// when renaming by name is on. Outside manual mode m_slFiles needs at least one entry.
        /// </summary>
        public string GetZIPToFileName(string sZIPFileName, string sPathSeparator)
        {
            string sFileName;

            if (m_bManualRenaming)
                sFileName = GetManualRenamingName(0);
            else
                sFileName = GetRenamingName(m_slFiles[0], sZIPFileName, 0, true);

            // Rejoins the parts with the caller's separator and drops any extension, including a
            // new type; e.g. template "<newname>", new name "Trip" and "C:\photos\IMG.jpg" give
            // "C:\photos" + separator + "Trip" + ZIP_EXTENSION.
            sFileName = Path.GetDirectoryName(sFileName) + sPathSeparator +
                        Path.GetFileNameWithoutExtension(sFileName);

            sFileName += ClassZIP.ZIP_EXTENSION;
            return sFileName;
        }

        /// <summary>
        /// Returns the old base name sliced by the 1-based start and end options, or "" when the
        /// option is off or the name cannot be extracted.
        /// </summary>
        private string BuildRenamingOldName(string sFileName)
        {
            String sReturnValue = "";
            String sName = "";

            try
            {
                // get the name without path
                sName = Path.GetFileNameWithoutExtension(sFileName);
            }
            catch (Exception) { return ""; }

            if (!m_bRenameByOldName) return sReturnValue;            

            // get the sub string
            sReturnValue = GetSubString(sName, m_iRenameByOldNameStart, m_iRenameByOldNameEnd);

            return sReturnValue;
        }

        /// <summary>
        /// Returns "" when numbering is off; otherwise it parses the start value in the configured
        /// radix, adds iNumber and writes the sum back in that radix.
        /// </summary>
        private string BuildRenamingNumber(int iNumber)
        {
            String sReturnValue = "0";

            if (!m_bRenameByNumber) return "";

            // increase with interval
            try
            {
                // Convert accepts only bases 2, 8, 10 and 16, so another radix or an unparsable
                // start ends in the catch with iNumber + 1 in decimal; e.g. start "a" in base 16
                // with iNumber 6 gives 10 + 6 = 16, written "10".
                sReturnValue = Convert.ToString(Convert.ToInt32(m_sRenameByNumberStart, m_iRenameByNumberRadix) +
                                                iNumber, m_iRenameByNumberRadix);
            }
            catch (Exception) { sReturnValue = Convert.ToString(iNumber + 1, 10); }

            // fill with fill value
            if (m_sRenameByNumberFill != "" && sReturnValue.Length < m_iRenameByNumberDigits)
            {
                // Left-pads with the first fill character up to the digit count and never
                // shortens, e.g. "5" with 3 digits becomes "005", while "1234" stays as it is.
                for (int i = sReturnValue.Length; i < m_iRenameByNumberDigits; i++)
                    sReturnValue = m_sRenameByNumberFill[0] + sReturnValue;
            }

            return sReturnValue;
        }

        /// <summary>
        /// Takes the parent folder name, e.g. "trip" for "C:\photos\trip\IMG.jpg", and slices it
        /// like the old name; it reads the original path, not the new-folder override.
        /// </summary>
        private string BuildRenamingFolder(string sFileName)
        {
            String sReturnValue = "";
            String sFolder = "";

            try
            {
                // get the name of the parent folder
                sFolder = Path.GetDirectoryName(sFileName);
                sFolder = Path.GetFileName(sFolder);
            }
            catch (Exception) { return ""; }

            if (!m_bRenameByFolder) return sReturnValue;

            // get the sub string
            sReturnValue = GetSubString(sFolder, m_iRenameByFolderStart, m_iRenameByFolderEnd);

            return sReturnValue;
        }

        /// <summary>
        /// Formats the chosen file date through ClassDirectory; any exception yields "", so a
        /// failed date only empties that tag.
        /// </summary>
        private string BuildRenamingDate(string sFileName)
        {
            if (!m_bRenameByDate) return "";

            string sReturnValue;

            try
            {
                sReturnValue = ClassDirectory.GetFileDateAsString(sFileName, m_tRenameByDateType, m_sRenameByDateFormat);
            }
            catch (Exception) { return ""; }

            return sReturnValue;
        }

        /// <summary>
        /// Each tag is replaced at every occurrence, in this order, and unused tags simply vanish;
        /// tag text inside an earlier substituted value is replaced again by a later step.
        /// </summary>
        private string BuildRenamingNameOrder(string sNameOrder, string sNewName, string sOldName,
                                              string sNumber, string sFolder, string sDate)
        {
            return sNameOrder.Replace(CLASSREN_NEWNAME, sNewName).
                              Replace(CLASSREN_OLDNAME, sOldName).
                              Replace(CLASSREN_NUMBER, sNumber).
                              Replace(CLASSREN_FOLDER, sFolder).
                              Replace(CLASSREN_DATE, sDate);
        }

        /// <summary>
        /// Takes a 1-based inclusive slice with clamping: a start below 1 becomes the first
        /// character, an end below 1 or past the end becomes the last, a start past the end becomes
        /// the last, and a start after the end resets to the first. On "IMG_0042": (5, 8) gives
        /// "0042", (-1, -1) the whole string, and (6, 3) gives "IMG".
        /// </summary>
        private string GetSubString(string sValue, int iStartIndex, int iEndIndex)
        {
            if (sValue == "") return "";

            // process the end index
            int iStart = iStartIndex - 1;
            int iEnd = iEndIndex - 1;

            // range check
            if (iStart < 0) iStart = 0;
            if (iEnd < 0 || iEnd >= sValue.Length) iEnd = sValue.Length - 1;
            if (iStart >= sValue.Length) iStart = sValue.Length - 1;
            if (iStart > iEnd) iStart = 0;

            // get the sub name
            return sValue.Substring(iStart, iEnd - iStart + 1);
        }

        /// <summary>
        /// Clamps like GetSubString, converts only that slice to upper or lower case with the
        /// current culture, and reassembles prefix, slice and tail; e.g. "holiday.jpg" with (1, 1)
        /// and upper case gives "Holiday.jpg".
        /// </summary>
        private string ChangeCase(string sValue, int iStartIndex, int iEndIndex, Boolean bUpperCase)
        {
            string sResult = "";
            string sNew = "";

            if (sValue == "") return "";

            // process the end index
            int iStart = iStartIndex - 1;
            int iEnd = iEndIndex - 1;

            // range check
            if (iStart < 0) iStart = 0;
            if (iEnd < 0 || iEnd >= sValue.Length) iEnd = sValue.Length - 1;
            if (iStart >= sValue.Length) iStart = sValue.Length - 1;
            if (iStart > iEnd) iStart = 0;

            // get the sub name
            sNew = sValue.Substring(iStart, iEnd - iStart + 1);

            // change the sub name
            if (bUpperCase)
                sNew = sNew.ToUpper();
            else
                sNew = sNew.ToLower();

            // build the new value
            if (iStart > 0)
                sResult = sValue.Substring(0, iStart);

            sResult += sNew;

            // Appends the unchanged tail after the prefix and the converted slice.
            if (sValue.Length - sResult.Length > 0)
                sResult += sValue.Substring(sResult.Length, sValue.Length - sResult.Length);

            return sResult;
        }

        /// <summary>
        /// Removes every occurrence of each character in sChars, one character at a time, e.g. "-_"
        /// turns "a-b_c" into "abc"; an empty sChars leaves the value unchanged.
        /// </summary>
        private string RemoveChars(string sValue, string sChars)
        {
            string sReturnValue = sValue;

            for (int i = 0; i < sChars.Length; i++)
                sReturnValue = sReturnValue.Replace(sChars[i].ToString(), "");

            return sReturnValue;
        }

        /// <summary>
        /// Plain mode replaces every occurrence; in regex mode sSearch is a pattern and sReplace
        /// may use group references such as $1. An empty value, an empty search, or any exception
        /// such as an invalid pattern returns the input unchanged.
        /// </summary>
        private string ReplaceValue(string sValue, string sSearch, string sReplace)
        {
            string sReturnValue = sValue;

            if (sValue != "" && sSearch != "")
            {
                try
                {
                    if (!m_bRenameByReplaceRegEx)
                        sReturnValue = sReturnValue.Replace(sSearch, sReplace);
                    else
                        sReturnValue = Regex.Replace(sValue, sSearch, sReplace);
                }
                catch (Exception) { return sValue; }
            }

            return sReturnValue;
        }
    }
}
