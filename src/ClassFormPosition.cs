/*
 * Remembers where a dialog was and how large it was, so it opens there the next time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Archiver
{
    /// <summary>
    /// Stores one dialog's bounds and maximized state under keys prefixed with the given name. For
    /// example, "Date" gives the keys DateFormLeft to DateFormMaximized.
    /// </summary>
    public class ClassFormPosition
    {
        private string m_sName;
        /// <summary>
        /// Rectangle.Empty (all four values zero) means nothing is stored. LoadFromInit produces it
        /// too when all four entries are missing.
        /// </summary>
        private Rectangle m_tBounds;
        private bool m_bMaximized;

        public ClassFormPosition(string sName)
        {
            m_sName = sName;
            m_tBounds = Rectangle.Empty;
            m_bMaximized = false;
        }

        public void SetToForm(Form tForm)
        {
            // With no stored bounds the form keeps its own start position.
            if (m_tBounds.IsEmpty)
                return;

            // The manual start position keeps the form at the stored bounds when it opens.
            // Maximizing after setting the bounds means restoring the window returns to them.
            tForm.StartPosition = FormStartPosition.Manual;
            tForm.Bounds = m_tBounds;
            if (m_bMaximized)
                tForm.WindowState = FormWindowState.Maximized;
        }

        public void GetFromForm(Form tForm, bool bSizeOnly)
        {
            // The maximized flag is taken in any window state, but the bounds only in the normal
            // state. A maximized or minimized form therefore keeps its last normal bounds.
            m_bMaximized = tForm.WindowState == FormWindowState.Maximized;
            if (tForm.WindowState != FormWindowState.Normal)
                return;

            // With bSizeOnly the stored location stays and only the size is taken.
            if (bSizeOnly)
                m_tBounds = new Rectangle(m_tBounds.Location, tForm.Size);
            else
                m_tBounds = tForm.Bounds;
        }

        public void LoadFromInit(ClassInit tInit)
        {
            m_tBounds = new Rectangle(tInit.EntryGetInt(m_sName + "FormLeft", 0), tInit.EntryGetInt(m_sName + "FormTop", 0),
                                      tInit.EntryGetInt(m_sName + "FormWidth", 0), tInit.EntryGetInt(m_sName + "FormHeight", 0));
            m_bMaximized = tInit.EntryGetBool(m_sName + "FormMaximized", false);
        }

        public void SaveToInit(ClassInit tInit)
        {
            tInit.EntryAddInt(m_sName + "FormLeft", m_tBounds.Left);
            tInit.EntryAddInt(m_sName + "FormTop", m_tBounds.Top);
            tInit.EntryAddInt(m_sName + "FormWidth", m_tBounds.Width);
            tInit.EntryAddInt(m_sName + "FormHeight", m_tBounds.Height);
            tInit.EntryAddBool(m_sName + "FormMaximized", m_bMaximized);
        }
    }
}
