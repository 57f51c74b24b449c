/*
 * File operations of the jobs: reads a file's dates as text, moves or copies a file to a new
 * path and changes a file's dates.
 */
using System;
using System.Globalization;
using System.IO;

namespace Archiver
{
    public class ClassDirectory
    {
        // same order as the date selections of the dialogs
        public enum DirectoryDateType
        {
            Creation,
            LastWrite,
            LastAccess
        }

        private string m_sCharset;

        public ClassDirectory(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public static DateTime GetFileDate(string sFileName, DirectoryDateType tType)
        {
            if (tType == DirectoryDateType.Creation)
                return File.GetCreationTime(sFileName);
            if (tType == DirectoryDateType.LastWrite)
                return File.GetLastWriteTime(sFileName);

            return File.GetLastAccessTime(sFileName);
        }

        public static string GetFileDateAsString(string sFileName, DirectoryDateType tType, string sFormat)
        {
            return GetFileDate(sFileName, tType).ToString(sFormat, CultureInfo.InvariantCulture);
        }

        // Moves or copies a file; the target folder is created when asked for, an existing target is
        // only replaced with bOverwrite, and the emptied source folder is removed when asked for.
        public bool CopyFile(string sSourceFile, string sDestFile, bool bMove, bool bRemoveEmptyFolder, bool bCreateFolder, bool bOverwrite)
        {
            try
            {
                string sDestFolder = Path.GetDirectoryName(sDestFile);
                string sSourceFolder = Path.GetDirectoryName(sSourceFile);

                if (!File.Exists(sSourceFile))
                    return false;

                if (sDestFolder != "" && !Directory.Exists(sDestFolder))
                {
                    if (!bCreateFolder)
                        return false;
                    Directory.CreateDirectory(sDestFolder);
                }

                if (File.Exists(sDestFile))
                {
                    if (!bOverwrite)
                        return false;
                    File.Delete(sDestFile);
                }

                if (bMove)
                    File.Move(sSourceFile, sDestFile);
                else
                    File.Copy(sSourceFile, sDestFile);

                if (bMove && bRemoveEmptyFolder && Directory.GetFileSystemEntries(sSourceFolder).Length == 0)
                    Directory.Delete(sSourceFolder);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool ChangeFileDate(string sFileName, DateTime tDate, bool bCreation, bool bLastAccess, bool bLastWrite)
        {
            try
            {
                if (bCreation)
                    File.SetCreationTime(sFileName, tDate);
                if (bLastAccess)
                    File.SetLastAccessTime(sFileName, tDate);
                if (bLastWrite)
                    File.SetLastWriteTime(sFileName, tDate);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
