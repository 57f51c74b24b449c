/*
 * Runs a find/replace dialog over one TextBox owned by the caller, searching literally or with
 * regular expressions, with optional case sensitivity. The caller constructs the form and passes
 * the target through SetTextBoxCtrl, which also keeps a copy of the text for Cancel; it can also
 * pass history arrays through SetBuffers. Buttons, and Enter in the find box, then call FindNext
 * or FindNextRegEx, which select a hit in the target box. Replace and Replace all rewrite the
 * box's Text. Searches and replacements move the term to the top of its combo box, and on closing
 * the combo box items are copied back into the history arrays before CloseFormDelegate is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Archiver
{
    public partial class FrmFindReplace : Form
    {
        /// <summary>
        /// Signature of the parameterless callback that FrmFindReplace_FormClosing raises through
        /// CloseFormDelegate after the history arrays have been written back.
        /// </summary>
        public delegate void FormIsClosed();

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// Regex matches from the latest FindNextRegEx call; they are rebuilt from the whole text
        /// on every call and cleared by FindReset or when nothing matches.
        /// </summary>
        private MatchCollection m_tMatches;

        private TextBox m_tTextCtrl;
        /// <summary>
        /// Text of the target box at the moment SetTextBoxCtrl was called; BtnCancel_Click writes
        /// it back, discarding every replacement made since then.
        /// </summary>
        private string m_sTextBefore;
        /// <summary>
        /// Index into m_tMatches of the selected regex hit; -1 means the next FindNextRegEx call
        /// selects match 0.
        /// </summary>
        private int m_iCurrentMatch;
        /// <summary>
        /// True until a search has run for the current find text; CbbFind_KeyDown uses it to decide
        /// whether Enter starts from the top or continues.
        /// </summary>
        private Boolean m_bFirstSearch;
        /// <summary>
        /// The caller's history arrays, kept as the same objects so that closing the form fills
        /// their elements in place; their lengths cap how many combo box entries survive.
        /// </summary>
        private string[] m_saFindBuffer;
        private string[] m_saReplaceBuffer;

        public FormIsClosed CloseFormDelegate;


        /// <summary>
        /// No target box is set here, so SetTextBoxCtrl must be called before any button is used;
        /// tOptions must be non-null because its colors are applied right away.
        /// </summary>
        public FrmFindReplace(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            this.Font = tFont;

            m_tTextCtrl = null;
            m_tMatches = null;
            m_iCurrentMatch = -1;
            m_bFirstSearch = true;
            m_saFindBuffer = null;
            m_saReplaceBuffer = null;
            CloseFormDelegate = null;

            SetLanguage();
        }


        public void SetTextBoxCtrl(TextBox tTextCtrl)
        {
            m_tTextCtrl = tTextCtrl;
            m_sTextBefore = tTextCtrl.Text;
        }


        public void SetBuffers(ref string[] saFindBuffer, ref string[] saReplaceBuffer)
        {
            m_saFindBuffer = saFindBuffer;
            m_saReplaceBuffer = saReplaceBuffer;

            if ((m_saFindBuffer != null) && (m_saFindBuffer.Length > 0))
            {
                // The first history entry prefills the find box so the most recent term is offered
                // again; null or empty entries are kept out of the drop-down list.
                CbbFind.Text = m_saFindBuffer[0];
                for (int i = 0; i < m_saFindBuffer.Length; i++)
                {
                    if ((m_saFindBuffer[i] != null) && (m_saFindBuffer[i] != ""))
                    {
                        CbbFind.Items.Add(m_saFindBuffer[i]);
                    }
                }
            }

            // Replace history only fills the drop-down list; the replace box itself starts empty.
            if ((m_saReplaceBuffer != null) && (m_saReplaceBuffer.Length > 0))
            {
                for (int i = 0; i < m_saReplaceBuffer.Length; i++)
                {
                    if ((m_saReplaceBuffer[i] != null) && (m_saReplaceBuffer[i] != ""))
                    {
                        CbbReplace.Items.Add(m_saReplaceBuffer[i]);
                    }
                }
            }
        }


        public void SetFindText(string sFindText)
        {
            CbbFind.Text = sFindText;
        }


        public void CenterToForm(Form tForm)
        {
            // Sets the start position to Manual even when tForm is null, in which case Left and
            // Top stay unchanged.
            StartPosition = FormStartPosition.Manual;
            if (tForm == null)
            {
                return;
            }
            // Integer division centers on the owner: an owner at Left 100 and 800 wide with this
            // form 520 wide gives Left = 100 + 140 = 240.
            Left = tForm.Left + (tForm.Width - Width) / 2;
            Top = tForm.Top + (tForm.Height - Height) / 2;
        }


        private void FrmFindReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the items in list order; items beyond the array length are dropped and
            // missing positions become "". For example, a 5-element array and 3 items give the 3
            // items followed by two empty strings.
            if ((m_saFindBuffer != null) && (m_saFindBuffer.Length > 0))
            {
                for (int i = 0; i < m_saFindBuffer.Length; i++)
                {
                    if (i >= CbbFind.Items.Count)
                    {
                        m_saFindBuffer[i] = "";
                    }
                    else
                    {
                        m_saFindBuffer[i] = CbbFind.Items[i].ToString();
                    }
                }
            }

            if ((m_saReplaceBuffer != null) && (m_saReplaceBuffer.Length > 0))
            {
                for (int i = 0; i < m_saReplaceBuffer.Length; i++)
                {
                    if (i >= CbbReplace.Items.Count)
                    {
                        m_saReplaceBuffer[i] = "";
                    }
                    else
                    {
                        m_saReplaceBuffer[i] = CbbReplace.Items[i].ToString();
                    }
                }
            }

            // Raised after both arrays are updated so the listener sees the new history; skipped
            // when no callback was set.
            CloseFormDelegate?.Invoke();
        }


        private void BtnFind_Click(object sender, EventArgs e)
        {
            // The reset puts the caret at 0 so the search covers the text from the top instead of
            // after the current selection.
            FindReset();

            FindNext(true);
        }


        private void BtnFindNext_Click(object sender, EventArgs e)
        {
            FindNext(true);
        }


        public void FindNext(Boolean bAllowRestart)
        {
            int iIndex = -1;
            int iOffset = 0;

            // Nothing to search: no target, empty text or empty find term leaves the selection
            // untouched.
            if ((m_tTextCtrl == null) || (m_tTextCtrl.Text == "") || (CbbFind.Text == ""))
            {
                return;
            }

            try
            {
                if (ChkRegex.Checked)
                {
                    FindNextRegEx(bAllowRestart);
                    return;
                }

                string sText = m_tTextCtrl.Text;
                string sFind = CbbFind.Text;

                // Chooses the start offset. In "abcabc" with 0..3 selected, the search starts at 3
                // and finds the second "abc". With 3..6 selected the end equals the length,
                // neither branch applies, and the search starts at 0 again. A bare caret past
                // position 0 searches from the caret itself.
                if ((m_tTextCtrl.SelectionStart >= 0) && (m_tTextCtrl.SelectionLength > 0) &&
                    (m_tTextCtrl.SelectionStart + m_tTextCtrl.SelectionLength < m_tTextCtrl.Text.Length))

                {
                    iOffset = m_tTextCtrl.SelectionStart + m_tTextCtrl.SelectionLength;
                }
                else if ((m_tTextCtrl.SelectionStart > 0) && (m_tTextCtrl.SelectionLength == 0) &&
                        (m_tTextCtrl.SelectionStart + 1 < m_tTextCtrl.Text.Length))
                {
                    iOffset = m_tTextCtrl.SelectionStart;
                }

                // Case-insensitive search upper-cases both strings, so IndexOf positions still
                // apply to the original text.
                if (ChkFindCaseSensitive.Checked == false)
                {
                    sText = sText.ToUpper();
                    sFind = sFind.ToUpper();
                }

                iIndex = sText.IndexOf(sFind, iOffset);
                if (iIndex != -1)
                {
                    m_tTextCtrl.SelectionStart = iIndex;
                    m_tTextCtrl.SelectionLength = sFind.Length;
                    m_tTextCtrl.ScrollToCaret();
                }
                else if ((bAllowRestart == true) && (iOffset > 0))
                {
                    // Wraps to the top once. After FindReset the selection is 0/0, so the retry
                    // searches from offset 0 and the iOffset > 0 test stops any further recursion.
                    FindReset();
                    FindNext(bAllowRestart);
                    return;
                }

                // Runs whether or not a hit was found, so any searched term enters the history;
                // clearing m_bFirstSearch makes Enter continue with Find next.
                UpdateFindCombobox();
                m_bFirstSearch = false;
            }
            catch (Exception)
            {
            }
        }


        public void FindNextRegEx(Boolean bAllowRestart)
        {
            int iIndex = -1;

            if ((m_tTextCtrl == null) || (m_tTextCtrl.Text == "") || (CbbFind.Text == ""))
            {
                return;
            }

            try
            {
                string sText = m_tTextCtrl.Text;
                string sFind = CbbFind.Text;

                // The pattern is used as typed; an invalid pattern throws here and is swallowed by
                // the catch below.
                if (ChkFindCaseSensitive.Checked == false)
                {
                    m_tMatches = Regex.Matches(sText, sFind, RegexOptions.IgnoreCase);
                }
                else
                {
                    m_tMatches = Regex.Matches(sText, sFind);
                }

                // No match ends the search without touching the history and starts the next call
                // from match 0.
                if (m_tMatches.Count == 0)
                {
                    m_tMatches = null;
                    m_iCurrentMatch = -1;
                    return;
                }

                // Matches are recomputed each time but the index persists, so successive calls
                // walk through them in text order.
                m_iCurrentMatch++;
                if (m_iCurrentMatch < m_tMatches.Count)
                {
                    iIndex = m_tMatches[m_iCurrentMatch].Index;
                    if (iIndex != -1)
                    {
                        m_tTextCtrl.SelectionStart = iIndex;
                        m_tTextCtrl.SelectionLength = m_tMatches[m_iCurrentMatch].Value.Length;
                        m_tTextCtrl.ScrollToCaret();
                    }
                }
                else if (bAllowRestart == true)
                {
                    // With 3 matches the index goes 0, 1, 2; on the fourth call it reaches 3,
                    // FindReset sets it to -1, and the retry selects match 0 again.
                    FindReset();
                    FindNextRegEx(bAllowRestart);
                    return;
                }

                UpdateFindCombobox();
                m_bFirstSearch = false;
            }
            catch (Exception)
            {
            }
        }


        private void FindReset()
        {
            // Clears the selection and all search state so both search modes start from the
            // beginning.
            m_tTextCtrl.SelectionStart = 0;
            m_tTextCtrl.SelectionLength = 0;
            m_tMatches = null;
            m_iCurrentMatch = -1;
            m_bFirstSearch = true;
        }


        private void BtnReplace_Click(object sender, EventArgs e)
        {
            // Replaces whatever is currently selected, normally the hit just found; with no
            // selection the replacement is inserted at the caret. In "hello world" with 6..11
            // selected and "there" typed, the text becomes "hello there" with 6..11 selected
            // again.
            int iSelectStart = m_tTextCtrl.SelectionStart;
            int iSelectLen = m_tTextCtrl.SelectionLength;

            string sText = m_tTextCtrl.Text;
            string sReplace = CbbReplace.Text;

            if ((m_tTextCtrl == null) || (sText == "") || (CbbFind.Text == ""))
            {
                return;
            }

            if ((iSelectStart < 0) || (iSelectLen < 0))
            {
                return;
            }

            sText = sText.Remove(iSelectStart, iSelectLen);
            sText = sText.Insert(iSelectStart, sReplace);

            // Assigning Text resets the selection, so the start and length are restored afterwards
            // to mark the inserted text.
            m_tTextCtrl.Text = sText;

            m_tTextCtrl.SelectionStart = iSelectStart;
            m_tTextCtrl.SelectionLength = CbbReplace.Text.Length;

            m_tTextCtrl.ScrollToCaret();

            UpdateReplaceCombobox();
        }


        private void BtnReplaceAll_Click(object sender, EventArgs e)
        {
            string sText = m_tTextCtrl.Text;


            if ((m_tTextCtrl == null) || (sText == "") || (CbbFind.Text == ""))
            {
                return;
            }

            if (ChkRegex.Checked == false)
            {
                if (ChkFindCaseSensitive.Checked == true)
                {
                    sText = sText.Replace(CbbFind.Text, CbbReplace.Text);
                }
                else
                {
                    // Case-insensitive literal replace goes through Regex with an escaped pattern,
                    // and every "$" in the replacement is doubled so "$1" is inserted as the
                    // characters "$1" rather than as a group reference.
                    sText = Regex.Replace(sText, Regex.Escape(CbbFind.Text), CbbReplace.Text.Replace("$", "$$"), RegexOptions.IgnoreCase);
                }
            }
            else
            {
                try
                {
                    if (ChkFindCaseSensitive.Checked == true)
                    {
                        // In RegEx mode the replacement is passed unchanged, so $1 and similar
                        // substitutions refer to capture groups.
                        sText = Regex.Replace(sText, CbbFind.Text, CbbReplace.Text);
                    }
                    else
                    {
                        sText = Regex.Replace(sText, CbbFind.Text, CbbReplace.Text, RegexOptions.IgnoreCase);
                    }
                }
                catch (Exception)
                {
                    // a malformed pattern leaves the text as it is
                    return;
                }
                
            }

            // The box is rewritten and the histories updated only when something changed; the
            // caret then goes to the end of the text.
            if (sText != m_tTextCtrl.Text)
            {
                m_tTextCtrl.Text = sText;
                m_tTextCtrl.SelectionStart = m_tTextCtrl.Text.Length;
                m_tTextCtrl.SelectionLength = 0;
                m_tTextCtrl.ScrollToCaret();
                UpdateFindCombobox();
                UpdateReplaceCombobox();
            }
        }


        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Restores the text saved by SetTextBoxCtrl, then closing runs
            // FrmFindReplace_FormClosing; the designer also makes Escape trigger this button.
            m_tTextCtrl.Text = m_sTextBefore;
            Close();
        }


        private void CbbFind_TextChanged(object sender, EventArgs e)
        {
            // Any edit of the find term makes the next Enter start a fresh search from the top.
            m_bFirstSearch = true;
        }


        private void CbbFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs Find for a new term and Find next afterwards.
            if (e.KeyData == Keys.Enter)
            {
                if (m_bFirstSearch == true)
                {
                    BtnFind_Click(sender, e);
                }
                else
                {
                    BtnFindNext_Click(sender, e);
                }
            }
        }


        private void UpdateFindCombobox()
        {
            string sText = CbbFind.Text;

            if (sText == "")
            {
                return;
            }

            int i;
            // Removes the first entry equal to the term (case-sensitive comparison) so it appears
            // only once in the list.
            for (i = 0; i < CbbFind.Items.Count; i++)
            {
                if (CbbFind.Items[i].ToString() == sText)
                {
                    CbbFind.Items.RemoveAt(i);
                    break;
                }
            }
            // Puts the term first; for example, items ["b", "a"] with text "a" become ["a", "b"].
            // Text is set again so the box keeps showing the term.
            CbbFind.Items.Insert(0, sText);
            CbbFind.Text = sText;
        }


        private void UpdateReplaceCombobox()
        {
            string sText = CbbReplace.Text;

            if (sText == "")
            {
                return;
            }

            int i;
            for (i = 0; i < CbbReplace.Items.Count; i++)
            {
                if (CbbReplace.Items[i].ToString() == sText)
                {
                    CbbReplace.Items.RemoveAt(i);
                    break;
                }
            }
            CbbReplace.Items.Insert(0, sText);
            CbbReplace.Text = sText;
        }


        public void SetLanguage()
        {
            // Every caption comes from the language object under a "FrmFindReplace." key, with the
            // English default as the fallback argument; the method is public so the texts can be
            // refreshed after construction.
            Text = m_tLanguage.EntryGetString("FrmFindReplace.Caption", "Find / replace");
            LblFind.Text = m_tLanguage.EntryGetString("FrmFindReplace.LblFind", "Search for");
            BtnFind.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnFind", "Find");
            BtnFindNext.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnFindNext", "Find next");
            ChkFindCaseSensitive.Text = m_tLanguage.EntryGetString("FrmFindReplace.ChkFindCaseSensitive", "Case senstive");
            ChkRegex.Text = m_tLanguage.EntryGetString("FrmFindReplace.ChkRegex", "RegEx");

            LblReplace.Text = m_tLanguage.EntryGetString("FrmFindReplace.LblReplace", "Replace with");
            BtnReplace.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnReplace", "Replace");
            BtnReplaceAll.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnReplaceAll", "Replace all");

            BtnCancel.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnCancel", "Cancel");
        }
    }
}
