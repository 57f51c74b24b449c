/*
 * Builds the main window on a folder of its own, with the confirmation questions turned off, and
 * answers the dialogs that the jobs open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Archiver.Tests
{
    /// <summary>
    /// Each instance works in its own temporary root with a data and a files folder, and Dispose
    /// removes that root. Tests run one after another, as the assembly attribute sets. This matters
    /// because Application.OpenForms, which RunDialog searches, and the current directory are
    /// shared by the whole process.
    /// </summary>
    public class ClassTestHelper : IDisposable
    {
        public string m_sDataDir;
        public string m_sFolder;
        public FrmArchiver m_tForm;

        public ClassTestHelper(Action<ClassOptions> tSetOptions = null)
        {
            // The "N" format gives the GUID as 32 hex digits without hyphens, so every helper gets
            // a fresh folder name.
            string sRoot = Path.Combine(Path.GetTempPath(), "ArchiverTests" + Guid.NewGuid().ToString("N"));
            ClassOptions tOptions;

            m_sDataDir = Path.Combine(sRoot, "data");
            m_sFolder = Path.Combine(sRoot, "files");
            Directory.CreateDirectory(m_sDataDir);
            Directory.CreateDirectory(m_sFolder);

            tOptions = new ClassOptions(m_sDataDir, 96);
            tOptions.m_bArchiveConfirmChanges = false;
            tOptions.m_bDateConfirmChanges = false;
            tOptions.m_bId3TagsConfirmChanges = false;
            tOptions.m_bRenameConfirmChanges = false;
            tOptions.m_bUndoConfirmChanges = false;
            // The callback runs after the confirmation flags are cleared and before saving, so a
            // test may change any option, those flags included.
            tSetOptions?.Invoke(tOptions);
            tOptions.SaveToFile(tOptions.m_sLogDir + ClassOptions.ARCHIVER_OPTIONSFILE);

            // The form is given the same data folder the options were saved for.
            m_tForm = new FrmArchiver(m_sDataDir);
            m_tForm.Show();
        }

        public string AddFile(string sName, string sContent = "data")
        {
            string sFileName = Path.Combine(m_sFolder, sName);

            // Creates any subfolder inside the name, for example Best.Of for "Best.Of\a.mp3".
            Directory.CreateDirectory(Path.GetDirectoryName(sFileName));
            File.WriteAllText(sFileName, sContent);
            return sFileName;
        }

        public string[] GetListedPaths()
        {
            // Reads the path column of every row in the list's current order.
            return m_tForm.GetFileList().Items.Cast<ListViewItem>().Select(tItem => tItem.SubItems[ClassOptions.ARCHIVER_COL_PATH].Text).ToArray();
        }

        public string[] GetUndoFiles()
        {
            // Counts every file in the data folder whose name begins with the undo file's name
            // without its extension.
            return Directory.GetFiles(m_sDataDir, Path.GetFileNameWithoutExtension(ClassOptions.ARCHIVER_UNDOFILE) + "*");
        }

        // clicks a button of the main window's tool bar by its text
        public void Click(string sText)
        {
            // First throws if the form has no tool bar or no item with that text, which fails the
            // calling test.
            ToolStrip tToolStrip = m_tForm.Controls.OfType<ToolStrip>().First();
            tToolStrip.Items.Cast<ToolStripItem>().First(tItem => tItem.Text == sText).PerformClick();
        }

        // runs tOpen, which shows a dialog of type T modally, and hands the dialog to tHandle once
        // it is open; the dialog is closed afterwards unless tHandle closed it
        public static void RunDialog<T>(Action tOpen, Action<T> tHandle) where T : Form
        {
            // A Windows Forms timer ticks through the message loop. The modal loop that ShowDialog
            // runs inside tOpen keeps it ticking, every 100 ms, while the dialog is open.
            Timer tTimer = new Timer();
            bool bHandled = false;

            tTimer.Interval = 100;
            tTimer.Tick += (tSender, tArgs) =>
            {
                T tDialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (tDialog == null || !tDialog.Visible)
                    return;
                // Stopping before tHandle keeps a later tick from handling the same dialog again
                // while tHandle runs or after it.
                tTimer.Stop();
                bHandled = true;
                tHandle(tDialog);
                if (tDialog.Visible)
                    tDialog.Close();
            };
            tTimer.Start();
            tOpen();
            tTimer.Stop();
            // Fails if no visible dialog of type T appeared before tOpen returned.
            Assert.True(bHandled);
        }

        public static T FindControl<T>(Control tParent, string sName) where T : Control
        {
            // Searches nested controls too. It throws if no control has that name or if the first
            // match is not a T.
            return (T)tParent.Controls.Find(sName, true).First();
        }

        public void Dispose()
        {
            m_tForm.Close();
            m_tForm.Dispose();
            try
            {
                // Deletes the root, the parent of the data folder; errors such as a file still in
                // use are ignored.
                Directory.Delete(Path.GetDirectoryName(m_sDataDir), true);
            }
            catch (Exception)
            {
            }
        }
    }
}
