/*
 * Checks how the main window's file list is filled and sorted. One test adds a folder with a
 * filter of two patterns and reads back names and full paths. The other raises the list's column
 * click twice on the name column and checks the resulting order.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Archiver.Tests
{
    public class FileListTests
    {
        [Fact]
        public void AddFolderWithFilterListsOnlyMatchingFilesWithFullPaths()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                string sJpg = tHelper.AddFile("b.jpg");
                string sGif = tHelper.AddFile("a.gif");
                tHelper.AddFile("c.txt");

                // Patterns are separated by semicolons; c.txt matches neither, so only two rows
                // result.
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.jpg;*.gif");

                // The expected order is a.gif before b.jpg, although b.jpg was created first. The
                // path column holds full paths, while the first column shows the name alone.
                Assert.Equal(new[] { sGif, sJpg }, tHelper.GetListedPaths());
                Assert.Equal("a.gif", tHelper.m_tForm.GetFileList().Items[0].Text);
            }
        }

        [Fact]
        public void ColumnClickSortsAscendingThenDescending()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ListView tList = tHelper.m_tForm.GetFileList();
                // OnColumnClick is protected, so reflection calls it to raise ColumnClick as a
                // header click would.
                MethodInfo tOnColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

                foreach (string sName in new[] { "b.txt", "c.txt", "a.txt" })
                    tHelper.m_tForm.AddFile(tHelper.AddFile(sName));

                tOnColumnClick.Invoke(tList, new object[] { new ColumnClickEventArgs(ClassOptions.ARCHIVER_COL_NAME) });
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, tList.Items.Cast<ListViewItem>().Select(tItem => tItem.Text));

                // A second click on the same column reverses the order.
                tOnColumnClick.Invoke(tList, new object[] { new ColumnClickEventArgs(ClassOptions.ARCHIVER_COL_NAME) });
                Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, tList.Items.Cast<ListViewItem>().Select(tItem => tItem.Text));
            }
        }
    }
}
