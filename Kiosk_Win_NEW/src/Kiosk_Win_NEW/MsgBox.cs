using System;
using System.Windows.Forms;

namespace Kiosk_Win_NEW
{
    /// <summary>
    /// The kiosk's own message box, shown over the kiosk screens. Show_Hide closes by itself after
    /// a few seconds; Show and Show_Continue wait for OK / Continue; ShowDefConfirm asks Yes or No.
    /// </summary>
    public partial class MsgBox : Form
    {
        public MsgBox()
        {
            InitializeComponent();
        }

        public void Show_Hide(string text)
        {
            Ask(text, false, false, "");
        }

        public void Show(string text)
        {
            Ask(text, true, false, "OK");
        }

        public void Show_Continue(string text)
        {
            Ask(text, true, false, "Continue");
        }

        /// <summary>Returns true for Yes; the default button is Yes when defaultYes, else No.</summary>
        public bool ShowDefConfirm(string text, bool defaultYes)
        {
            AcceptButton = defaultYes ? btnYes : btnNo;
            return Ask(text, false, true, "") == DialogResult.Yes;
        }

        private DialogResult Ask(string text, bool ok, bool yesNo, string okText)
        {
            lblMsg.Text = text;
            btnOk.Text = okText;
            btnOk.Visible = ok;
            btnYes.Visible = btnNo.Visible = yesNo;
            timerHide.Enabled = !ok && !yesNo;
            return ShowDialog();
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            timerHide.Enabled = false;
            DialogResult = DialogResult.OK;
        }
    }
}
