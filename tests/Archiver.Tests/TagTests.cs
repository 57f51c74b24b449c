/*
 * Checks the tag job on small generated MP3 files. One test runs TagFiles through the main window
 * and reads the written tags back with TagLib. The other calls GetNewArtist and GetNewAlbum
 * directly on a file inside a folder whose name contains a dot.
 */
using System.IO;
using Xunit;

namespace Archiver.Tests
{
    public class TagTests
    {
        // a file of a few silent MPEG-1 layer III frames (128 kbit/s, 44.1 kHz) without tags
        public static void WriteMP3(string sFileName)
        {
            // Four blocks of 417 bytes, each starting with the same four header bytes; all other
            // bytes stay zero.
            byte[] baData = new byte[417 * 4];

            for (int i = 0; i < baData.Length; i += 417)
            {
                baData[i] = 0xFF;
                baData[i + 1] = 0xFB;
                baData[i + 2] = 0x90;
                baData[i + 3] = 0x64;
            }
            File.WriteAllBytes(sFileName, baData);
        }

        [Fact]
        public void ArtistFromFolderAndNumberedTracksAreWrittenToTheFiles()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassTagFiles tTagFiles = new ClassTagFiles("utf-8");
                string sFirst = tHelper.AddFile("first.mp3");
                string sSecond = tHelper.AddFile("second.mp3");
                WriteMP3(sFirst);
                WriteMP3(sSecond);
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.mp3");
                tTagFiles.m_slFiles.AddRange(tHelper.GetListedPaths());
                // The artist comes from characters 1 to 3 of the folder name. The helper's folder
                // is named "files", so the artist is "fil".
                tTagFiles.m_bTagByArtist = true;
                tTagFiles.m_bTagByArtistFolder = true;
                tTagFiles.m_iTagByArtistStart = 1;
                tTagFiles.m_iTagByArtistEnd = 3;
                tTagFiles.m_bTagByTrackNo = true;
                tTagFiles.m_bTagByTrackNoNumbering = true;
                // Numbering starts at 5 and steps by 2, so the first listed file gets track 5 and
                // the second track 7.
                tTagFiles.m_iTagByTrackNoStart = 5;
                tTagFiles.m_iTagByTrackNoStep = 2;

                Assert.Equal(2, tHelper.m_tForm.TagFiles(tTagFiles));

                // Each TagLib file is disposed before the next one is opened or the undo files are
                // counted.
                using (TagLib.File tFile = TagLib.File.Create(sSecond))
                {
                    Assert.Equal(new[] { "fil" }, tFile.Tag.Performers);
                    Assert.Equal(7u, tFile.Tag.Track);
                }
                using (TagLib.File tFile = TagLib.File.Create(sFirst))
                    Assert.Equal(5u, tFile.Tag.Track);
                Assert.Single(tHelper.GetUndoFiles());
            }
        }

        [Fact]
        public void ArtistAndAlbumFromAFolderWithADotKeepTheWholeName()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassTagFiles tTagFiles = new ClassTagFiles("utf-8");
                string sFileName = tHelper.AddFile(Path.Combine("Best.Of", "a.mp3"));
                WriteMP3(sFileName);
                tTagFiles.m_bTagByArtist = true;
                tTagFiles.m_bTagByArtistFolder = true;
                tTagFiles.m_bTagByAlbum = true;
                tTagFiles.m_bTagByAlbumFolder = true;

                // With no range set, the whole folder name is used, and the part after the dot is
                // not cut off as if it were an extension.
                Assert.Equal("Best.Of", tTagFiles.GetNewArtist(sFileName));
                Assert.Equal("Best.Of", tTagFiles.GetNewAlbum(sFileName));
            }
        }
    }
}
