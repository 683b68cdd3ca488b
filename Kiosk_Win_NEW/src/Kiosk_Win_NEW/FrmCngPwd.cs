/*
 * Values checks that the new password matches the confirm box and finds the users row with the old
 * password on the server. It then writes the new password through Fire and shows a message.
 */
using System;
using System.Windows.Forms;
using KIOSK.BLL;
using RALBERO;

namespace Kiosk_Win_NEW
{
    // "Change Password": the user's password in users, after the old one; the new one typed twice.
    public class FrmCngPwd : StepForm
    {
        /// <summary>
        /// The two extra boxes sit below the base value row, with their labels placed at the same
        /// heights.
        /// </summary>
        private TextBox txtOld = new TextBox { PasswordChar = '*', Font = new System.Drawing.Font("Microsoft Sans Serif", 14F), Location = new System.Drawing.Point(230, 240), Size = new System.Drawing.Size(300, 30) };
        private TextBox txtConfirm = new TextBox { PasswordChar = '*', Font = new System.Drawing.Font("Microsoft Sans Serif", 14F), Location = new System.Drawing.Point(230, 280), Size = new System.Drawing.Size(300, 30) };

        public FrmCngPwd() : base("Change Password", false)
        {
            // The grid is hidden, leaving only the three password boxes.
            dgvData.Visible = false;
            Controls.Add(new Label { Text = "Old password", Font = lblValue.Font, Location = new System.Drawing.Point(20, 243), Size = lblValue.Size });
            Controls.Add(new Label { Text = "Confirm password", Font = lblValue.Font, Location = new System.Drawing.Point(20, 283), Size = lblValue.Size });
            Controls.Add(txtOld);
            Controls.Add(txtConfirm);
            Ask("New password");
            txtValue.PasswordChar = '*';
            chkConfirm.Text = "Change my password";
        }

        protected override string Values()
        {
            string NewPwd = txtValue.Text.Trim();
            // All three boxes are trimmed, so leading and trailing spaces never count. An empty
            // new password is refused.
            if (NewPwd == "" || NewPwd != txtConfirm.Text.Trim())
            {
                MsgBox.Show_Hide("Enter the new password twice");
                return null;
            }
            Recordset Rs = new Recordset();
            // The MySQL binary keyword makes the match byte-exact, so case matters.
            Online("select USER_LOGIN from users where USER_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "' and binary USER_PWD = '" + Q(txtOld.Text.Trim()) + "'", ref Rs);
            if (Rs.EOF)
            {
                MsgBox.Show_Hide("Old password is wrong");
                return null;
            }
            // The update is keyed on USER_EMP_CODE alone, so every users row of this employee gets
            // the new password.
            if (!Fire("update users set USER_PWD = '" + Q(NewPwd) + "' where USER_EMP_CODE = '" + Q(Globals.LoggedInEmployee) + "'", true)) return null;
            MsgBox.Show_Hide("Password changed");
            // An empty string on success; null on each refusal.
            return "";
        }
    }
}
