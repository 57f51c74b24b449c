/*
 * The colors of the dialogs: a form color, a button panel color and named custom colors such as
 * "Header" for the highlighted check boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Archiver
{
    /// <summary>
    /// Holds the dialog colors and the button panels they are painted onto.
    /// </summary>
    public class ClassFormColors
    {
        public Color m_tFormColor;
        public Color m_tButtonPanelColor;
        /// <summary>
        /// Keyed by name, such as "Header". GetCustomColor falls back to the form color for any
        /// name not in it.
        /// </summary>
        private Dictionary<string, Color> m_tdCustomColors;
        /// <summary>
        /// Filled only through AddButtonPanel. AssignColorsToForm paints every panel in it,
        /// whichever form the panel belongs to.
        /// </summary>
        private List<Panel> m_tlButtonPanels;

        public ClassFormColors()
        {
            m_tFormColor = SystemColors.Control;
            m_tButtonPanelColor = SystemColors.ControlLight;
            m_tdCustomColors = new Dictionary<string, Color>();
            m_tdCustomColors["Header"] = SystemColors.ControlLight;
            m_tlButtonPanels = new List<Panel>();
        }

        /// <summary>
        /// The copy gets its own dictionary, so changing its custom colors leaves this object
        /// unchanged. It starts with its own empty panel list.
        /// </summary>
        public ClassFormColors CreateCopy()
        {
            ClassFormColors tCopy = new ClassFormColors();

            tCopy.m_tFormColor = m_tFormColor;
            tCopy.m_tButtonPanelColor = m_tButtonPanelColor;
            tCopy.m_tdCustomColors = new Dictionary<string, Color>(m_tdCustomColors);

            return tCopy;
        }

        public void AddButtonPanel(Panel tPanel)
        {
            m_tlButtonPanels.Add(tPanel);
        }

        /// <summary>
        /// Only panels registered with AddButtonPanel before this call get the panel color; other
        /// panels keep their own.
        /// </summary>
        public void AssignColorsToForm(Form tForm)
        {
            tForm.BackColor = m_tFormColor;
            foreach (Panel tPanel in m_tlButtonPanels)
                tPanel.BackColor = m_tButtonPanelColor;
        }

        public Color GetCustomColor(string sName)
        {
            if (m_tdCustomColors.ContainsKey(sName))
                return m_tdCustomColors[sName];

            return m_tFormColor;
        }
    }
}
