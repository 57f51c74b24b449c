/*
 * Creates, extends and trims ZIP archives with System.IO.Compression, placing each file under a
 * given path prefix inside the archive. Every method catches exceptions and reports failure as
 * false. GetZIPPath turns a backslash folder path into the prefix form the other methods expect.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Archiver
{
    public class ClassZIP
    {
        public static string ZIP_EXTENSION = ".zip";
        public static char ZIP_PATHSEPARATOR = '/';

        public ClassZIP()
        {
        }

        public bool CreateZIPFile(string sZIPFileName, List<string> slFiles, string sFilePath)
        {
            try
            {
                if (slFiles == null)
                    return false;

                // Create mode needs a new file and fails if sZIPFileName already exists; the catch
                // then returns false.
                using (ZipArchive tZIPFile = ZipFile.Open(sZIPFileName, ZipArchiveMode.Create)) // Closed also on error
                {
                    for (int i = 0; i < slFiles.Count; i++)
                        tZIPFile.CreateEntryFromFile(slFiles[i], sFilePath + Path.GetFileName(slFiles[i])); // Add file to archive with path specified
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool AddToZIPFile(string sZIPFileName, string sFileName, string sFilePath)
        {
            try
            {
                if (!File.Exists(sZIPFileName))
                {
                    // A missing archive is created holding only this file.
                    return CreateZIPFile(sZIPFileName, new List<string> { sFileName }, sFilePath); // Just create it
                }

                using (ZipArchive tZIPFile = ZipFile.Open(sZIPFileName, ZipArchiveMode.Update)) // Closed also on error
                {
                    tZIPFile.CreateEntryFromFile(sFileName, sFilePath + Path.GetFileName(sFileName));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DeleteFromZIPFile(string sZIPFileName, string sFileName)
        {
            try
            {
                if (!File.Exists(sZIPFileName))
                {
                    return false;
                }

                using (ZipArchive tZIPFile = ZipFile.Open(sZIPFileName, ZipArchiveMode.Update)) // Closed also on error
                {
                    // sFileName is the full entry name including its prefix. GetEntry returns null
                    // for a missing entry, and the resulting exception is caught and reported as
                    // false.
                    tZIPFile.GetEntry(sFileName).Delete(); // Delete entry from in archive
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetZIPPath(string sPath)
        {
            // An empty path gives an empty prefix, which places entries at the archive root.
            if (sPath == "")
                return "";

            // For example, docs\scans becomes docs/scans/, and docs/scans/ is returned unchanged.
            string sZIPPath = sPath.Replace('\\', ZIP_PATHSEPARATOR); // Use ZIP path separators
            if (sZIPPath[sZIPPath.Length - 1] != ClassZIP.ZIP_PATHSEPARATOR) // Add a ending slash)
                sZIPPath = sZIPPath + ZIP_PATHSEPARATOR;

            return sZIPPath;
        }
    }
}
