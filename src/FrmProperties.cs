/*
 * Shows the properties of one file from a list passed in by the caller and lets the user step
 * through that list with the previous and next buttons. The constructor stores the list and the
 * start index, applies the language texts, then fills the fields. Each move to another file
 * updates the current path and index, then calls DisplayData. DisplayData refills the name, path,
 * extension, size and the three dates, recomputes the hash chosen in the combo box and puts a
 * position counter in the caption. The copy button joins each label and its value into text for
 * the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Archiver
{
    public partial class FrmProperties : Form
    {
        public FrmProperties(System.Drawing.Font tFont, ClassInit tLanguage, ClassOptions tOptions, 
            List<string> slFiles, int iIndex)
        {
            InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_slFiles = slFiles;
            m_iIndex = iIndex;
            // An index past the end leaves m_sFileName null, so DisplayData returns at once and
            // the fields stay empty.
            if (m_iIndex < slFiles.Count)
                m_sFileName = slFiles[m_iIndex];
            // Setting the index fires CbbHash_SelectedIndexChanged; the first item "-" matches no
            // algorithm, so the hash box is only cleared.
            CbbHash.SelectedIndex = 0;
            // Must run before DisplayData, which builds the caption from m_sMCaption set here.
            SetLanguage();
            DisplayData();
        }

        private void BtnPathOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder of the current file through the shell; any failure is ignored.
                System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(m_sFileName));
            }
            catch (Exception) { }
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            string sText = "";
            sText = LblFileName.Text + ": " + EdtFileName.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblPath.Text + ": " + EdtPath.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblType.Text + ": " + EdtType.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblSize.Text + ": " + EdtSize.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblDate.Text + ": " + EdtDate.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblDateCreation.Text + ": " + EdtDateCreation.Text + ClassOptions.ARCHIVER_LINEFEED;
            sText += LblDateLastAccess.Text + ": " + EdtDateLastAccess.Text;
            // The hash line is added only when an algorithm is chosen.
            if (CbbHash.Text != "-")
                sText += ClassOptions.ARCHIVER_LINEFEED + CbbHash.Text + ": " + EdtHash.Text;
            Clipboard.SetText(sText);
        }

        /// <summary>
        /// Picks the algorithm by comparing the combo text with the fixed item strings, so renaming
        /// an item in the designer needs the same change here. DisplayData also calls it with null
        /// arguments, so the hash is worked out again for each file shown.
        /// </summary>
        private void CbbHash_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sType;

            ClassHash tHash = new ClassHash();
            sType = CbbHash.Text;
            EdtHash.Text = "";
            if (sType == "MD5") {
                EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_MD5);
                return;
            }
            if (sType == "SHA-1") {
                EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA1);
                return;
            }
            if (sType == "SHA-2 (256)") {
                EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256);
                return;
            }
            if (sType == "SHA-2 (384)") {
                EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_384);
                return;
            }
            if (sType == "SHA-2 (512)") {
                EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_512);
                return;
            }
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // Wraps around: with 3 files, index 0 goes to 2. With an empty list the index becomes
            // -1 and the check below skips the display.
            if (m_iIndex > 0)
                m_iIndex--;
            else m_iIndex = m_slFiles.Count - 1;
            if (m_iIndex >= 0 && m_iIndex < m_slFiles.Count)
            {
                m_sFileName = m_slFiles[m_iIndex];
                DisplayData();
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Wraps to 0 after the last file. With an empty list the index becomes 0, which fails
            // the check below, so nothing is shown.
            if (m_iIndex < m_slFiles.Count - 1)
                m_iIndex++;
            else m_iIndex = 0;
            if (m_iIndex < m_slFiles.Count)
            {
                m_sFileName = m_slFiles[m_iIndex];
                DisplayData();
            }
        }

        private void DisplayData()
        {
            long lSize = 0, lSizeKB = 0;

            // A null or empty path leaves every field and the caption unchanged.
            if (string.IsNullOrEmpty(m_sFileName))
                return;
            EdtFileName.Text = System.IO.Path.GetFileName(m_sFileName);
            EdtPath.Text = m_sFileName;
            EdtType.Text = System.IO.Path.GetExtension(m_sFileName);
            if (System.IO.File.Exists(m_sFileName))
            {
                lSize = new System.IO.FileInfo(m_sFileName).Length;
                // Integer division rounds down: 1536 bytes shows as "1 KB (1536 bytes)".
                lSizeKB = lSize / 1024;
                EdtSize.Text = lSizeKB.ToString() + " KB (" + lSize.ToString() + " bytes)";
                EdtDate.Text = ClassDirectory.GetFileDateAsString(m_sFileName, ClassDirectory.DirectoryDateType.LastWrite, m_tOptions.m_sDateTimeFormat);
                EdtDateCreation.Text = ClassDirectory.GetFileDateAsString(m_sFileName, ClassDirectory.DirectoryDateType.Creation, m_tOptions.m_sDateTimeFormat);
                EdtDateLastAccess.Text = ClassDirectory.GetFileDateAsString(m_sFileName, ClassDirectory.DirectoryDateType.LastAccess, m_tOptions.m_sDateTimeFormat);
                CbbHash_SelectedIndexChanged(null, null);
            }
            else
            {
                // A missing file still shows its name, path and extension; only the fields that
                // need the file are cleared.
                EdtSize.Text = "";
                EdtDate.Text = "";
                EdtDateCreation.Text = "";
                EdtDateLastAccess.Text = "";
                EdtHash.Text = "";
            }
            // The counter is 1-based: index 1 of 5 files gives "Properties [2 / 5]" with the
            // default caption.
            this.Text = m_sMCaption + " [" + (m_iIndex+1).ToString() + " / " + m_slFiles.Count.ToString() + "]";
        }

        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
            // Keeps the caption without the counter, so each DisplayData call builds the title
            // fresh instead of appending to it.
            m_sMCaption = this.Text;
            LblFileName.Text = m_tLanguage.EntryGetString("FrmProperties.LblFileName", "Filename");
            LblPath.Text = m_tLanguage.EntryGetString("FrmProperties.LblPath", "Path");
            LblType.Text = m_tLanguage.EntryGetString("FrmProperties.LblType", "Type");
            LblSize.Text = m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size");
            LblDate.Text = m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date");
            LblDateCreation.Text = m_tLanguage.EntryGetString("FrmProperties.LblDateCreation", "Date (creation)");
            LblDateLastAccess.Text = m_tLanguage.EntryGetString("FrmProperties.LblDateLastAccess", "Date (last access)");
            BtnCopy.Text = m_tLanguage.EntryGetString("FrmProperties.BtnCopy", "Copy");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
        }

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private string m_sFileName;
        private string m_sMCaption;
        /// <summary>
        /// Position of m_sFileName within m_slFiles.
        /// </summary>
        private int m_iIndex;
        private List<string> m_slFiles;
    }
}
