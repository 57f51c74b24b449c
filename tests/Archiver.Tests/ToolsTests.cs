/*
 * Covers helper classes that need little or none of the main window. It hashes a known file and a
 * deleted one, counts print preview pages for a list one line longer than a page, and runs the log
 * file through adding, archiving and clearing. It also checks that the init file looks up entries
 * by their whole name.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace Archiver.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void HashesOfAKnownFile()
        {
            ClassHash tHash = new ClassHash();
            string sFileName = Path.GetTempFileName();
            // The file holds the three bytes of "abc", written as UTF-8 without a byte order mark;
            // the expected values are lowercase hex digests of that content.
            File.WriteAllText(sFileName, "abc");

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_MD5));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256));
            File.Delete(sFileName);
            // Once the file is deleted, the hash is an empty string rather than an exception.
            Assert.Equal("", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_MD5));
        }

        [Fact]
        public void PrintPreviewOfAListLongerThanAPageHasTwoPages()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            using (Bitmap tBitmap = new Bitmap(850, 1100))
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                // One file more than CPPRV_LINECOUNT. The "00" format keeps names like f09 before
                // f10 in sort order.
                for (int i = 0; i < ClassPrintPreview.CPPRV_LINECOUNT + 1; i++)
                    tHelper.AddFile("f" + i.ToString("00") + ".txt");
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.txt");

                // The 850 by 1100 bitmap only supplies a Graphics object and page size for the
                // layout.
                ClassPrintPreview tPreview = tHelper.m_tForm.CreatePrintPreview(tGraphics, tBitmap.Width, tBitmap.Height);

                Assert.Equal(2, tPreview.GetPageCount());
            }
        }

        [Fact]
        public void LogFileAddsArchivesAndClears()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "ArchiverLog" + System.Guid.NewGuid().ToString("N"));
            string sLogFile = Path.Combine(sFolder, ClassOptions.ARCHIVER_LOGFILE);
            Directory.CreateDirectory(sFolder);
            ClassLogFile tLogFile = new ClassLogFile(sLogFile, "utf-8");

            Assert.True(tLogFile.AddToLogFile("first line", false));
            Assert.Contains("first line", File.ReadAllText(sLogFile));

            // Archiving moves the log's content into another file in the same folder, so the log
            // file itself is gone.
            Assert.True(tLogFile.ArchiveLogFile());
            Assert.False(File.Exists(sLogFile));
            Assert.Contains("first line", File.ReadAllText(Assert.Single(Directory.GetFiles(sFolder))));

            tLogFile.AddToLogFile("second line", false);
            // The options file is created so that clearing can be seen to leave it: afterwards it
            // is the only file, and both the log and its archive are gone.
            File.WriteAllText(Path.Combine(sFolder, ClassOptions.ARCHIVER_OPTIONSFILE), "");
            Assert.True(tLogFile.ClearLogFile());
            Assert.Equal(ClassOptions.ARCHIVER_OPTIONSFILE, Path.GetFileName(Assert.Single(Directory.GetFiles(sFolder))));

            // a log file name without a folder lies in the current one
            string sCurrentDirectory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(sFolder);
            // A bare file name resolves against the current directory, which is restored before
            // the folder is checked. The two files left are the options file and the new archive.
            tLogFile = new ClassLogFile(ClassOptions.ARCHIVER_LOGFILE, "utf-8");
            tLogFile.AddToLogFile("third line", false);
            Assert.True(tLogFile.ArchiveLogFile());
            Directory.SetCurrentDirectory(sCurrentDirectory);
            Assert.Equal(2, Directory.GetFiles(sFolder).Length);
            Directory.Delete(sFolder, true);
        }

        [Fact]
        public void InitFileInINIStyleFindsAndSetsAnEntryByItsWholeName()
        {
            ClassInit tInit = new ClassInit(false, "utf-8");
            // "OldName" ends with "Name", so a lookup by suffix would find the wrong line.
            tInit.LoadFromString("OldName=\"1\"\r\nName=\"2\"\r\n");

            Assert.Equal("2", tInit.EntryGetString("Name", ""));
            // Setting Name changes only its own line, and OldName keeps "1".
            Assert.True(tInit.EntrySetString("Name", "3", false));
            Assert.Equal("1", tInit.EntryGetString("OldName", ""));
            Assert.Equal("3", tInit.EntryGetString("Name", ""));
        }
    }
}
