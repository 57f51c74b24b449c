/*
 * Works out the destination path for a file under an archive base folder, from per-instance
 * settings that can be loaded from and saved to a settings file named after an extension pattern.
 * GetArchivingName takes four inputs from the file: a slice of its name, a slice of its parent
 * folder's name, its extension without the dot, and chosen parts of one of its dates. It then
 * substitutes them into the placeholder template m_sArchivePathOrder, puts the base folder in
 * front and the file name at the end. The static constructor fills the placeholder tokens before
 * any instance exists, so ClearValues can use them as defaults.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Archiver
{
    public class ClassArchiving
    {
        /// <summary>
        /// Each part has two tokens: the "_F" form (ending in a backslash before "&gt;") becomes
        /// the value plus a path separator, and the plain form becomes the bare value.
        /// </summary>
        public static string CLASSARC_DATEYEAR_F;
        public static string CLASSARC_DATEYEAR;
        public static string CLASSARC_DATEMONTH_F;
        public static string CLASSARC_DATEMONTH;
        public static string CLASSARC_DATEDAY_F;
        public static string CLASSARC_DATEDAY;
        public static string CLASSARC_DATEHOUR_F;
        public static string CLASSARC_DATEHOUR;
        public static string CLASSARC_DATEMINUTE_F;
        public static string CLASSARC_DATEMINUTE;
        public static string CLASSARC_DATESECOND_F;
        public static string CLASSARC_DATESECOND;
        public static string CLASSARC_NAME_F;
        public static string CLASSARC_NAME;
        public static string CLASSARC_FOLDER_F;
        public static string CLASSARC_FOLDER;
        public static string CLASSARC_TYPE_F;
        public static string CLASSARC_TYPE;
        public static string CLASSARC_PATH_SEPARATOR;
        public static string CLASSARC_DATEFORMAT;
        public static string CLASSARC_ORDER_DEF;
        /// <summary>
        /// Used as the default start and end for the name and folder slices; GetSubString treats -1
        /// as "from the first character" and "to the last character".
        /// </summary>
        public static int CLASSARC_NONEVAL;

        public bool m_bArchiveByDate;
        public bool m_bArchiveByDateYear;
        public bool m_bArchiveByDateMonth;
        public bool m_bArchiveByDateDay;
        public bool m_bArchiveByDateHour;
        public bool m_bArchiveByDateMinute;
        public bool m_bArchiveByDateSecond;
        /// <summary>
        /// Selects which of the file's dates ClassDirectory.GetFileDateAsString reads; it is
        /// neither loaded from nor saved to the settings file.
        /// </summary>
        public ClassDirectory.DirectoryDateType m_tArchiveByDateType;
        public bool m_bArchiveByName;
        /// <summary>
        /// Name and folder slice bounds are 1-based and inclusive, and GetSubString clamps them
        /// into range.
        /// </summary>
        public int m_iArchiveByNameStart;
        public int m_iArchiveByNameEnd;
        public bool m_bArchiveByFolder;
        public int m_iArchiveByFolderStart;
        public int m_iArchiveByFolderEnd;
        public bool m_bArchiveByType;
        public bool m_bArchiveToZIPFile;
        /// <summary>
        /// Placeholder template that BuildArchivingPath fills in; any text that is not a token is
        /// kept as it is.
        /// </summary>
        public string m_sArchivePathOrder;
        /// <summary>
        /// Concatenated directly in front of the built path, so it needs a trailing separator to
        /// stay a separate folder level.
        /// </summary>
        public string m_sBaseFolder;
        public string m_sDateFormat;
        public string m_sExtensions;
        /// <summary>
        /// GetZIPToFileName reads only the first entry, so the list must hold at least one file
        /// before that call.
        /// </summary>
        public List<string> m_slFiles;
        /// <summary>
        /// Passed to every ClassInit created for loading and saving settings.
        /// </summary>
        private string m_sCharset;

        public ClassArchiving(string sCharset)
        {
            // Called before the charset is stored; the defaults it copies come from the static
            // fields, which the static constructor has already set.
            this.ClearValues();
            this.m_sCharset = sCharset;
        }

        public void ClearValues()
        {
            this.m_bArchiveByDate = false;
            this.m_bArchiveByDateYear = false;
            this.m_bArchiveByDateMonth = false;
            this.m_bArchiveByDateDay = false;
            this.m_bArchiveByDateHour = false;
            this.m_bArchiveByDateMinute = false;
            this.m_bArchiveByDateSecond = false;
            this.m_tArchiveByDateType = ClassDirectory.DirectoryDateType.LastAccess;
            this.m_bArchiveByName = false;
            this.m_iArchiveByNameStart = CLASSARC_NONEVAL;
            this.m_iArchiveByNameEnd = CLASSARC_NONEVAL;
            this.m_bArchiveByFolder = false;
            this.m_iArchiveByFolderStart = CLASSARC_NONEVAL;
            this.m_iArchiveByFolderEnd = CLASSARC_NONEVAL;
            this.m_bArchiveByType = false;
            this.m_bArchiveToZIPFile = false;
            this.m_sArchivePathOrder = CLASSARC_ORDER_DEF;
            this.m_sDateFormat = CLASSARC_DATEFORMAT;
            this.m_sBaseFolder = "";
            this.m_sExtensions = "";
            // Replaces the list instead of clearing it, so a list reference held elsewhere keeps
            // its old contents.
            this.m_slFiles = new List<string>();
        }

        public void SetCharset(string sCharset)
        {
            this.m_sCharset = sCharset;
        }

        public string GetCharset()
        {
            return this.m_sCharset;
        }

        /// <summary>
        /// The return value is only ClassInit's load result: all fields are assigned from the
        /// entries even when loading fails, using the given fallbacks.
        /// </summary>
        public bool LoadFromFile(string sFolder, string sExtensions)
        {
            ClassInit classInit = new ClassInit(true, this.m_sCharset);
            classInit.SetCharset(this.m_sCharset);
            this.m_sExtensions = sExtensions;
            string sFileName;
            // The wildcards are removed so the pattern can be part of a file name, for example
            // "*.txt" becomes ".txt" between the settings prefix and extension.
            string sExtensionPart = this.m_sExtensions.Replace("*", "");
            sExtensionPart = sExtensionPart.Replace("?", "");
            // sFolder is concatenated as it is, so it must end with a separator; SaveToFile builds
            // the same name, so a pattern saved there is found again here.
            sFileName = sFolder + ClassOptions.ARCHIVER_ARCHIVINGFILE + sExtensionPart + ClassOptions.ARCHIVER_ARCHIVINGFILE_EXT;
            bool result = classInit.LoadFromFile(sFileName, true);
            this.m_bArchiveByDate = classInit.EntryGetBool("ArchiveByDate", false);
            this.m_bArchiveByDateYear = classInit.EntryGetBool("ArchiveByDateYear", false);
            this.m_bArchiveByDateMonth = classInit.EntryGetBool("ArchiveByDateMonth", false);
            this.m_bArchiveByDateDay = classInit.EntryGetBool("ArchiveByDateDay", false);
            this.m_bArchiveByDateHour = classInit.EntryGetBool("ArchiveByDateHour", false);
            this.m_bArchiveByDateMinute = classInit.EntryGetBool("ArchiveByDateMinute", false);
            this.m_bArchiveByDateSecond = classInit.EntryGetBool("ArchiveByDateSecond", false);
            this.m_bArchiveByName = classInit.EntryGetBool("ArchiveByName", false);
            this.m_iArchiveByNameStart = classInit.EntryGetInt("ArchiveByNameStart", CLASSARC_NONEVAL);
            this.m_iArchiveByNameEnd = classInit.EntryGetInt("ArchiveByNameEnd", CLASSARC_NONEVAL);
            this.m_bArchiveByFolder = classInit.EntryGetBool("ArchiveByFolder", false);
            this.m_iArchiveByFolderStart = classInit.EntryGetInt("ArchiveByFolderStart", CLASSARC_NONEVAL);
            this.m_iArchiveByFolderEnd = classInit.EntryGetInt("ArchiveByFolderEnd", CLASSARC_NONEVAL);
            this.m_bArchiveByType = classInit.EntryGetBool("ArchiveByType", false);
            this.m_bArchiveToZIPFile = classInit.EntryGetBool("ArchiveToZIPFile", false);
            this.m_sArchivePathOrder = classInit.EntryGetString("ArchivePathOrder", CLASSARC_ORDER_DEF);
            // This runs after the file name is built, so the stored entry can replace the pattern
            // that was passed in.
            this.m_sExtensions = classInit.EntryGetString("ArchiveExtensions", sExtensions);
            return result;
        }

        /// <summary>
        /// Writes every setting that LoadFromFile reads, with the same keys; the date type, base
        /// folder and date format are not written.
        /// </summary>
        public bool SaveToFile(string sFolder, string sExtensions)
        {
            ClassInit classInit = new ClassInit(true, this.m_sCharset);
            classInit.SetCharset(this.m_sCharset);
            this.m_sExtensions = sExtensions;
            classInit.EntryAddBool("ArchiveByDate", this.m_bArchiveByDate);
            classInit.EntryAddBool("ArchiveByDateYear", this.m_bArchiveByDateYear);
            classInit.EntryAddBool("ArchiveByDateMonth", this.m_bArchiveByDateMonth);
            classInit.EntryAddBool("ArchiveByDateDay", this.m_bArchiveByDateDay);
            classInit.EntryAddBool("ArchiveByDateHour", this.m_bArchiveByDateHour);
            classInit.EntryAddBool("ArchiveByDateMinute", this.m_bArchiveByDateMinute);
            classInit.EntryAddBool("ArchiveByDateSecond", this.m_bArchiveByDateSecond);
            classInit.EntryAddBool("ArchiveByName", this.m_bArchiveByName);
            classInit.EntryAddInt("ArchiveByNameStart", this.m_iArchiveByNameStart);
            classInit.EntryAddInt("ArchiveByNameEnd", this.m_iArchiveByNameEnd);
            classInit.EntryAddBool("ArchiveByFolder", this.m_bArchiveByFolder);
            classInit.EntryAddInt("ArchiveByFolderStart", this.m_iArchiveByFolderStart);
            classInit.EntryAddInt("ArchiveByFolderEnd", this.m_iArchiveByFolderEnd);
            classInit.EntryAddBool("ArchiveByType", this.m_bArchiveByType);
            classInit.EntryAddBool("ArchiveToZIPFile", this.m_bArchiveToZIPFile);
            classInit.EntryAddString("ArchivePathOrder", this.m_sArchivePathOrder);
            classInit.EntryAddString("ArchiveExtensions", sExtensions);
            string sFileName;
            string sExtensionPart = this.m_sExtensions.Replace("*", "");
            sExtensionPart = sExtensionPart.Replace("?", "");
            sFileName = sFolder + ClassOptions.ARCHIVER_ARCHIVINGFILE + sExtensionPart + ClassOptions.ARCHIVER_ARCHIVINGFILE_EXT;
            return classInit.SaveToFile(sFileName, false);
        }

        /// <summary>
        /// If Path.GetFileName throws on the raw name, the input comes back unchanged rather than
        /// as an archive path.
        /// </summary>
        public string GetArchivingName(string sFileName)
        {
            string result;
            string sName = "";
            string sArchivingPathName;
            string sArchivingPathFolder;
            string sArchivingPathType;
            string sDateYear = "";
            string sDateMonth = "";
            string sDateDay = "";
            string sDateHour = "";
            string sDateMinute = "";
            string sDateSecond = "";
            try
            {
                sName = Path.GetFileName(sFileName);
            }
            catch (Exception)
            {
                result = sFileName;
                return result;
            }
            // Each builder returns an empty string when its part is switched off or cannot be
            // read, and BuildArchivingPath then removes that level.
            sArchivingPathName = this.BuildArchivingPathName(sFileName);
            sArchivingPathFolder = this.BuildArchivingPathFolder(sFileName);
            sArchivingPathType = this.BuildArchivingPathType(sFileName);
            this.BuildArchivingPathDate(sFileName, ref sDateYear, ref sDateMonth, ref sDateDay, ref sDateHour, ref sDateMinute, ref sDateSecond);
            result = this.BuildArchivingPath(sArchivingPathName, sArchivingPathFolder, sArchivingPathType, sDateYear, sDateMonth, sDateDay, sDateHour, sDateMinute, sDateSecond);
            // Example: with only name (slice 1 to 3) and type on, "C:\in\report.txt" gives
            // "rep\txt\", and a base of "D:\arc\" gives "D:\arc\rep\txt\report.txt".
            result = this.m_sBaseFolder + result;
            result += sName;
            return result;
        }
        public string GetZIPToFileName(string sPathSeparator)
        {
            // Only the first listed file decides the ZIP name; an empty list makes the indexer
            // throw ArgumentOutOfRangeException.
            string result = this.GetArchivingName(this.m_slFiles[0]);
            // Swaps the file's extension for the ZIP extension in the same archive folder, for
            // example "D:\arc\rep\txt\report.txt" becomes "D:\arc\rep\txt" + separator + "report"
            // + ClassZIP.ZIP_EXTENSION.
            result = Path.GetDirectoryName(result) + sPathSeparator + Path.GetFileNameWithoutExtension(result);
            result += ClassZIP.ZIP_EXTENSION;
            return result;
        }
        private string BuildArchivingPathName(string sFileName)
        {
            string result = "";
            string sName = "";
            try
            {
                // The characters are removed first because in .NET Framework the Path methods
                // throw on such characters.
                sName = Path.GetFileNameWithoutExtension(this.RemoveIllegalPathChars(sFileName));
            }
            catch (Exception)
            {
                result = "";
                return result;
            }
            if (!this.m_bArchiveByName)
            {
                return result;
            }
            // Example: "report" with start 3 and end 5 gives "por"; with both at -1 the whole name
            // is kept.
            result = this.GetSubString(sName, this.m_iArchiveByNameStart, this.m_iArchiveByNameEnd);
            return result;
        }

        private string BuildArchivingPathFolder(string sFileName)
        {
            string result = "";
            string sFolder = "";
            try
            {
                // GetDirectoryName and then GetFileName give only the last folder's name, so
                // "C:\in\report.txt" gives "in".
                sFolder = Path.GetDirectoryName(this.RemoveIllegalPathChars(sFileName));
                sFolder = Path.GetFileName(this.RemoveIllegalPathChars(sFolder));
            }
            catch (Exception)
            {
                result = "";
                return result;
            }
            if (!this.m_bArchiveByFolder)
            {
                return result;
            }
            result = this.GetSubString(sFolder, this.m_iArchiveByFolderStart, this.m_iArchiveByFolderEnd);
            return result;
        }

        private string BuildArchivingPathType(string sFileName)
        {
            string result = "";
            string sExtension = "";
            try
            {
                sExtension = Path.GetExtension(this.RemoveIllegalPathChars(sFileName));
            }
            catch (Exception)
            {
                result = "";
                return result;
            }
            if (!this.m_bArchiveByType)
            {
                return result;
            }
            // Path.GetExtension includes the dot, so starting at 1-based position 2 drops it:
            // ".txt" gives "txt", and no extension gives "".
            result = this.GetSubString(sExtension, 2, sExtension.Length);
            return result;
        }

        private void BuildArchivingPathDate(string sFileName, ref string sDateYear, ref string sDateMonth, ref string sDateDay, ref string sDateHour, ref string sDateMinute, ref string sDateSecond)
        {
            sDateYear = "";
            sDateMonth = "";
            sDateDay = "";
            sDateHour = "";
            sDateMinute = "";
            sDateSecond = "";
            if (!this.m_bArchiveByDate)
            {
                return;
            }
            string sDate;
            try
            {
                // Always uses the fixed CLASSARC_DATEFORMAT (not m_sDateFormat), because the slice
                // positions below depend on that exact layout.
                sDate = ClassDirectory.GetFileDateAsString(sFileName, this.m_tArchiveByDateType, CLASSARC_DATEFORMAT);
            }
            catch (Exception)
            {
                return;
            }
            // The 1-based positions follow "yyyy-MM-dd HH:mm:ss": year 1 to 4, month 6 to 7, day 9
            // to 10, hour 12 to 13, minute 15 to 16, second 18 to 19; a time of "14:05:09" gives
            // hour "14".
            if (this.m_bArchiveByDateYear)
            {
                sDateYear = this.GetSubString(sDate, 1, 4);
            }
            if (this.m_bArchiveByDateMonth)
            {
                sDateMonth = this.GetSubString(sDate, 6, 7);
            }
            if (this.m_bArchiveByDateDay)
            {
                sDateDay = this.GetSubString(sDate, 9, 10);
            }
            if (this.m_bArchiveByDateHour)
            {
                sDateHour = this.GetSubString(sDate, 12, 13);
            }
            if (this.m_bArchiveByDateMinute)
            {
                sDateMinute = this.GetSubString(sDate, 15, 16);
            }
            if (this.m_bArchiveByDateSecond)
            {
                sDateSecond = this.GetSubString(sDate, 18, 19);
            }
        }

        /// <summary>
        /// For each part, the "_F" token becomes the value plus a separator, or is removed when the
        /// value is empty, so a part that is off leaves no empty folder level. The plain token then
        /// puts in the bare value, so an order like "&lt;name&gt;_&lt;type\&gt;" with "rep" and
        /// "txt" gives "rep_txt\". The two forms do not contain each other, so replacing one never
        /// changes the other.
        /// </summary>
        private string BuildArchivingPath(string sName, string sFolder, string sExtension, string sDateYear, string sDateMonth, string sDateDay, string sDateHour, string sDateMinute, string sDateSecond)
        {
            string sPath = this.m_sArchivePathOrder;
            if (sName == "")
            {
                sPath = sPath.Replace(CLASSARC_NAME_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_NAME_F, sName + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_NAME, sName);
            if (sFolder == "")
            {
                sPath = sPath.Replace(CLASSARC_FOLDER_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_FOLDER_F, sFolder + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_FOLDER, sFolder);
            if (sExtension == "")
            {
                sPath = sPath.Replace(CLASSARC_TYPE_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_TYPE_F, sExtension + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_TYPE, sExtension);
            if (sDateYear == "")
            {
                sPath = sPath.Replace(CLASSARC_DATEYEAR_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATEYEAR_F, sDateYear + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATEYEAR, sDateYear);
            if (sDateMonth == "")
            {
                sPath = sPath.Replace(CLASSARC_DATEMONTH_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATEMONTH_F, sDateMonth + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATEMONTH, sDateMonth);
            if (sDateDay == "")
            {
                sPath = sPath.Replace(CLASSARC_DATEDAY_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATEDAY_F, sDateDay + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATEDAY, sDateDay);
            if (sDateHour == "")
            {
                sPath = sPath.Replace(CLASSARC_DATEHOUR_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATEHOUR_F, sDateHour + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATEHOUR, sDateHour);
            if (sDateMinute == "")
            {
                sPath = sPath.Replace(CLASSARC_DATEMINUTE_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATEMINUTE_F, sDateMinute + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATEMINUTE, sDateMinute);
            if (sDateSecond == "")
            {
                sPath = sPath.Replace(CLASSARC_DATESECOND_F, "");
            }
            else
            {
                sPath = sPath.Replace(CLASSARC_DATESECOND_F, sDateSecond + CLASSARC_PATH_SEPARATOR);
            }
            sPath = sPath.Replace(CLASSARC_DATESECOND, sDateSecond);
            return sPath;
        }

        /// <summary>
        /// Takes a 1-based, inclusive slice and never throws on out-of-range bounds. A start below
        /// 1 becomes the first character, and an end below 1 or past the end becomes the last
        /// character. A start past the end of the string becomes the last character. If the start
        /// then lies after the end, the slice restarts at the first character, so "report" with 10
        /// and 2 gives "re".
        /// </summary>
        private string GetSubString(string sValue, int iStartIndex, int iEndIndex)
        {
            string sReturnValue = sValue;
            // An empty value returns at once, because the clamping below would give a start of 0
            // and an end of -1.
            if (sValue == "")
            {
                return "";
            }
            int iStart = iStartIndex - 1;
            int iEnd = iEndIndex - 1;
            if (iStart < 0)
            {
                iStart = 0;
            }
            if (iEnd < 0 || iEnd >= sValue.Length)
            {
                iEnd = sValue.Length - 1;
            }
            if (iStart >= sValue.Length)
            {
                iStart = sValue.Length - 1;
            }
            if (iStart > iEnd)
            {
                iStart = 0;
            }
            sReturnValue = sReturnValue.Substring(iStart, iEnd - iStart + 1);
            return sReturnValue;
        }

        public string RemoveIllegalPathChars(string sFileName)
        {
            string result;
            try
            {
                // Only these five characters are removed; colons, backslashes and asterisks stay,
                // so drive and folder separators survive.
                result = sFileName.Replace("<", "").Replace(">", "").Replace("|", "").Replace("?", "");
                // a slash is the path separator under Mono and stays there
                result = Path.DirectorySeparatorChar == '/' ? result : result.Replace("/", "");
            }
            catch (Exception)
            {
                result = sFileName;
            }
            return result;
        }

        static ClassArchiving()
        {
            CLASSARC_DATEYEAR_F = "<y\\>";
            CLASSARC_DATEYEAR = "<y>";
            CLASSARC_DATEMONTH_F = "<m\\>";
            CLASSARC_DATEMONTH = "<m>";
            CLASSARC_DATEDAY_F = "<d\\>";
            CLASSARC_DATEDAY = "<d>";
            CLASSARC_DATEHOUR_F = "<h\\>";
            CLASSARC_DATEHOUR = "<h>";
            CLASSARC_DATEMINUTE_F = "<n\\>";
            CLASSARC_DATEMINUTE = "<n>";
            CLASSARC_DATESECOND_F = "<s\\>";
            CLASSARC_DATESECOND = "<s>";
            CLASSARC_NAME_F = "<name\\>";
            CLASSARC_NAME = "<name>";
            CLASSARC_FOLDER_F = "<folder\\>";
            CLASSARC_FOLDER = "<folder>";
            CLASSARC_TYPE_F = "<type\\>";
            CLASSARC_TYPE = "<type>";
            // Taken from the platform, so on Windows the "_F" tokens expand to a backslash after
            // each value.
            CLASSARC_PATH_SEPARATOR = Path.DirectorySeparatorChar.ToString();
            CLASSARC_DATEFORMAT = "yyyy-MM-dd HH:mm:ss";
            // The default order puts every part in its own folder level: year, month, day, hour,
            // minute, second, name, folder, type, and parts that are off drop out.
            CLASSARC_ORDER_DEF = string.Concat(new string[]
            {
                CLASSARC_DATEYEAR_F,
                CLASSARC_DATEMONTH_F,
                CLASSARC_DATEDAY_F,
                CLASSARC_DATEHOUR_F,
                CLASSARC_DATEMINUTE_F,
                CLASSARC_DATESECOND_F,
                CLASSARC_NAME_F,
                CLASSARC_FOLDER_F,
                CLASSARC_TYPE_F
            });
            CLASSARC_NONEVAL = -1;
        }
    }
}
