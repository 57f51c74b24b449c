/*
 * Appends text lines to a single log file and writes a header with title and timestamp whenever
 * that file is created. The same file can be moved aside under a timestamped name, deleted
 * together with files that share its base name, or opened, like its folder, through the shell.
 * Each public operation catches exceptions and reports failure as false instead of throwing.
 */
using System;                   // A.1)
using System.IO;                // A.2)

using System.Text;              // B
using System.Diagnostics;       // C

// A.1) DateTime

// A.2) File, Path, Directory

// B) for data conversion

// C) Process

namespace Archiver
{
    public class ClassLogFile
    {
        /// <summary>
        /// Appended to the base name when archiving, so log.txt becomes log_ followed by 14 digits,
        /// then .txt.
        /// </summary>
        public static string CLOG_FILENAMEDATE_FORMAT = "_yyyyMMddHHmmss";
        public static string CLOG_HEADERDATE_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public static string CLOG_LINEFEED = "\r\n";
        /// <summary>
        /// Default separator below the header: a row of dashes and two line ends, leaving a blank
        /// line.
        /// </summary>
        public static string CLOG_HEADERLINE = "----------------------------------------------------------" + CLOG_LINEFEED + CLOG_LINEFEED;
        public static string CLOG_CHARSET_DEF = "utf-8";


        private string m_sFileName;
        private string m_sCharset;
        private string m_sHeaderTitle;
        private string m_sHeaderLine;
        /// <summary>
        /// Taken from Path.DirectorySeparatorChar when the object is built.
        /// </summary>
        private string m_sPathSeparator;    // dynamic
        // -----------------------------------------------------------------------
        public ClassLogFile(string sFileName, string sCharset)
        {
            m_sFileName = sFileName;
            SetCharset(sCharset);

            m_sHeaderTitle = "";
            m_sHeaderLine = CLOG_HEADERLINE;

            m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
        }
        // -----------------------------------------------------------------------
        public string GetFileName()
        {
            return m_sFileName;
        }
        // -----------------------------------------------------------------------
        public void SetFileName(string sFileName)
        {
            m_sFileName = sFileName;
        }
        // -----------------------------------------------------------------------
        public string GetCharset()
        {
            return m_sCharset;
        }
        // -----------------------------------------------------------------------
        public void SetCharset(string sCharset)
        {
            try
            {
                Encoding.GetEncoding(sCharset);
                m_sCharset = sCharset;
            }
            catch (Exception)
            {
                // An empty charset makes AppendTextToFile use the default encoding of
                // File.AppendAllText.
                m_sCharset = "";
            }
        }
        // -----------------------------------------------------------------------
        public void SetHeader(string sTitle, string sLine)
        {
            m_sHeaderTitle = sTitle;
            // The separator is written exactly as given, so the caller supplies its line ends.
            m_sHeaderLine = sLine;
        }
        // -----------------------------------------------------------------------
        public bool ShowLogFile()
        {
            try
            {
                // Process.Start with a file path opens it in the program associated with its type;
                // Mono finds xdg-open for that but does not start it, so it is started by name there.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", "\"" + m_sFileName + "\"");
                }
                else
                {
                    Process.Start(m_sFileName);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
        public bool OpenLogFolder() // Win only
        {
            try
            {
                Process.Start(Path.GetDirectoryName(m_sFileName));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
        public bool AddToLogFile(string sLine, bool bStartNew)
        {
            string sText = "";

            try
            {
                // clear old file

                if (File.Exists(m_sFileName))
                {
                    // The old file is removed only on request; otherwise lines are appended to it.
                    if (bStartNew == true)
                    {
                        File.Delete(m_sFileName);
                    }
                }

                // The header is written only when the file does not exist, i.e. on the first line
                // or after a restart.
                if (!File.Exists(m_sFileName))
                {
                    if (m_sHeaderTitle != "")
                    {
                        sText = m_sHeaderTitle + " - ";
                    }

                    // The header line is the title, " - ", then the current time; without a title
                    // only the time.
                    sText = sText + DateTime.Now.ToString(CLOG_HEADERDATE_FORMAT) + CLOG_LINEFEED;

                    // Header, separator and line are three separate appends, each opening and
                    // closing the file.
                    AppendTextToFile(m_sFileName, sText);

                    AppendTextToFile(m_sFileName, m_sHeaderLine);
                }

                sText = sLine + CLOG_LINEFEED;

                if (AppendTextToFile(m_sFileName, sText) == false)
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
        public bool ArchiveLogFile()
        {
            string sTo = "";

            try
            {
                string sFolder = Path.GetDirectoryName(Path.GetFullPath(m_sFileName));
                string sFileNameOnly = Path.GetFileNameWithoutExtension(m_sFileName);
                string sExtension = Path.GetExtension(m_sFileName);

                // The archive stays in the same folder as the log, the current one for a bare name.
                sTo = sFolder + m_sPathSeparator + sFileNameOnly + DateTime.Now.ToString(CLOG_FILENAMEDATE_FORMAT) + sExtension;

                // File.Move throws when the target already exists, which is reported as false.
                File.Move(m_sFileName, sTo);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
        public bool ClearLogFile()
        {
            string[] saFiles = null;
            string sFileName = "";

            try
            {
                string sFolder = Path.GetDirectoryName(Path.GetFullPath(m_sFileName));
                string sFileNameOnly = Path.GetFileNameWithoutExtension(m_sFileName);
                string sExtension = Path.GetExtension(m_sFileName);

                saFiles = Directory.GetFiles(sFolder);
                foreach(string sEntry in saFiles)
                {
                    sFileName = sEntry; // possibly relative or absolut

                    // Deletes each file in the log's folder whose name starts with the log's base
                    // name and ends with its extension, which includes archived copies.
                    if (Path.GetFileName(sFileName).StartsWith(sFileNameOnly) && sFileName.EndsWith(sExtension))
                    {
                        File.Delete(sFileName);
                    }
                }

                // The log itself has usually been removed by the loop already; File.Delete does
                // not throw for a missing file.
                File.Delete(m_sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
        private bool AppendTextToFile(string sFileName, string sText)
        {
            try
            {
                // An empty charset means it was rejected, so the default encoding is used.
                if (m_sCharset == "")
                {
                    File.AppendAllText(sFileName, sText);
                }
                else
                {
                    File.AppendAllText(sFileName, sText, Encoding.GetEncoding(m_sCharset));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        // -----------------------------------------------------------------------
    }
}
