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
            File.WriteAllText(sFileName, "abc");

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_MD5));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256));
            File.Delete(sFileName);
            Assert.Equal("", tHash.GetHashStringFromFile(sFileName, ClassHash.HASH_TYPE.HTP_MD5));
        }

        [Fact]
        public void PrintPreviewOfAListLongerThanAPageHasTwoPages()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            using (Bitmap tBitmap = new Bitmap(850, 1100))
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                for (int i = 0; i < ClassPrintPreview.CPPRV_LINECOUNT + 1; i++)
                    tHelper.AddFile("f" + i.ToString("00") + ".txt");
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.txt");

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

            Assert.True(tLogFile.ArchiveLogFile());
            Assert.False(File.Exists(sLogFile));
            Assert.Contains("first line", File.ReadAllText(Assert.Single(Directory.GetFiles(sFolder))));

            tLogFile.AddToLogFile("second line", false);
            Assert.True(tLogFile.ClearLogFile());
            Assert.Empty(Directory.GetFiles(sFolder));
            Directory.Delete(sFolder, true);
        }
    }
}
