using System;
using System.Globalization;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Change Password": the user's new password.
    public class FrmCngPwd : StepForm
    {
        public FrmCngPwd() : base("Change Password", false)
        {
            Ask("New password");
            txtValue.PasswordChar = '*';
            chkConfirm.Text = "Change my password";
        }

        protected override string Values()
        {
            if (txtValue.Text.Trim().Length < 4)
            {
                MsgBox.Show_Hide("The password needs at least 4 characters");
                return null;
            }
            if (!Fire("update users set USER_PWD = '" + Q(txtValue.Text.Trim()) + "' where USER_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "'", true)) return null;
            MsgBox.Show_Hide("Password changed");
            return "";
        }
    }
}
