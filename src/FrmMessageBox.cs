/*
 * The program's own message box: an icon for the kind of message, the text and the buttons,
 * with the dialogs' font, language and colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Archiver
{
    /// <summary>
    /// A dialog built entirely in code. The constructor lays out the icon, the label and the button
    /// panel once. Each DoMessageBox call then sets the title, icon, text and buttons again and
    /// shows the dialog modally over the owner given here. Because the button panel is cleared on
    /// every call, one instance can show several messages in turn.
    /// </summary>
    public class FrmMessageBox : Form
    {
        /// <summary>
        /// Chooses the title and the icon; any value other than warning, confirmation or error
        /// takes the information branch.
        /// </summary>
        public enum MessageBoxType
        {
            MBT_INFORMATION,
            MBT_WARNING,
            MBT_CONFIRMATION,
            MBT_ERROR
        }

        /// <summary>
        /// Inside this class the nested name hides System.Windows.Forms.MessageBoxButtons, so an
        /// unqualified MessageBoxButtons here means this enum.
        /// </summary>
        public enum MessageBoxButtons
        {
            MBB_OK,
            MBB_YES_NO,
            MBB_YES_NO_CANCEL
        }

        /// <summary>
        /// Built from the DialogResult of the closed dialog; see the mapping at the end of
        /// DoMessageBox.
        /// </summary>
        public enum MessageBoxResult
        {
            MBR_OK,
            MBR_YES,
            MBR_NO,
            MBR_CANCEL
        }

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// Passed to ShowDialog, so CenterParent places the dialog over this form.
        /// </summary>
        private Form m_tOwner;
        private PictureBox ImgIcon;
        private Label LblMessage;
        private FlowLayoutPanel PnlButtons;

        public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tOwner)
        {
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOwner = tOwner;

            Font = tFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // The base size of 420 by 150 goes through CalcDPIValue; the label below derives its
            // size from the resulting client size.
            ClientSize = new Size(m_tOptions.CalcDPIValue(420), m_tOptions.CalcDPIValue(150));

            ImgIcon = new PictureBox();
            ImgIcon.Bounds = new Rectangle(12, 12, 48, 48);
            ImgIcon.SizeMode = PictureBoxSizeMode.Zoom;
            LblMessage = new Label();
            // The label starts right of the 48-pixel icon and its 12-pixel margins. It keeps 12
            // pixels on the right and 60 at the bottom, which leaves room for the 40-high button
            // panel. With a 420 by 150 client area, the label is 336 by 90.
            LblMessage.Bounds = new Rectangle(72, 12, ClientSize.Width - 84, ClientSize.Height - 60);
            PnlButtons = new FlowLayoutPanel();
            PnlButtons.Dock = DockStyle.Bottom;
            PnlButtons.Height = 40;
            // Right to left puts the first button added at the right edge.
            PnlButtons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(ImgIcon);
            Controls.Add(LblMessage);
            Controls.Add(PnlButtons);

            m_tOptions.m_tFormColors.AssignColorsToForm(this);
        }

        public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType)
        {
            // Shows only an OK button.
            return DoMessageBox(sMessage, tType, MessageBoxButtons.MBB_OK);
        }

        /// <summary>
        /// Sets the text first, then the title and icon for the type, then rebuilds the buttons. It
        /// shows the dialog modally and maps the DialogResult back to this class's own result enum.
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            LblMessage.Text = sMessage;

            if (tType == MessageBoxType.MBT_WARNING)
            {
                Text = m_tLanguage.EntryGetString("FrmMessageBox.Warning", "Warning");
                ImgIcon.Image = Properties.Resources.img_warning_icon;
            }
            else if (tType == MessageBoxType.MBT_CONFIRMATION)
            {
                Text = m_tLanguage.EntryGetString("FrmMessageBox.Confirmation", "Confirmation");
                ImgIcon.Image = Properties.Resources.img_confirmation_icon;
            }
            else if (tType == MessageBoxType.MBT_ERROR)
            {
                Text = m_tLanguage.EntryGetString("FrmMessageBox.Error", "Error");
                ImgIcon.Image = Properties.Resources.img_error_icon;
            }
            else
            {
                Text = m_tLanguage.EntryGetString("FrmMessageBox.Information", "Information");
                ImgIcon.Image = Properties.Resources.img_information_icon;
            }

            // the flow panel lays out right to left, so the last button is added first
            PnlButtons.Controls.Clear();
            // For yes/no/cancel the adding order is Cancel, No, Yes, which shows as Yes, No,
            // Cancel from left to right. For OK only a single button is added.
            if (tButtons == MessageBoxButtons.MBB_YES_NO_CANCEL)
                AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel"), DialogResult.Cancel);
            if (tButtons == MessageBoxButtons.MBB_OK)
            {
                // AcceptButton makes Enter choose OK here, or Yes in the else branch.
                AcceptButton = AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK"), DialogResult.OK);
            }
            else
            {
                AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No"), DialogResult.No);
                AcceptButton = AddButton(m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes"), DialogResult.Yes);
            }

            // Blocks until a button with a DialogResult is clicked or the window is closed.
            // Closing a modal form through its title bar gives DialogResult.Cancel.
            DialogResult tResult = ShowDialog(m_tOwner);

            if (tResult == DialogResult.Yes)
                return MessageBoxResult.MBR_YES;
            if (tResult == DialogResult.No)
                return MessageBoxResult.MBR_NO;
            if (tResult == DialogResult.OK)
                return MessageBoxResult.MBR_OK;

            // Cancel and any other result end here, including a window closed while only Yes and
            // No were offered.
            return MessageBoxResult.MBR_CANCEL;
        }

        /// <summary>
        /// Setting the button's DialogResult makes a click close the modal dialog with that value.
        /// The button is returned so the caller can make it the AcceptButton.
        /// </summary>
        private Button AddButton(string sText, DialogResult tResult)
        {
            Button tButton = new Button();

            tButton.Text = sText;
            tButton.DialogResult = tResult;
            tButton.Width = m_tOptions.CalcDPIValue(100);
            PnlButtons.Controls.Add(tButton);

            return tButton;
        }
    }
}
