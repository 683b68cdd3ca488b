/*
 * Shows an always-on-top on-screen keyboard that types into whichever window has focus by turning
 * button clicks into SendKeys strings. InitializeComponent builds the keys and routes them:
 * letters and digits go to Alphabet, plain symbols to button66_Click, and navigation keys and
 * SendKeys-special symbols to handlers that send braced codes. The Caps, Shift and Ctrl check
 * boxes hold the modifier state that Alphabet reads. Caps and Shift also relabel the letter keys
 * through UpperBtn and LowerBtn. Two buttons launch companion executables from the startup folder
 * with an elevation request and then end processes named VKeyboard.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VKeyboard
{
    public class KeyBoard : Form
    {
        // Constants for Window Styles
        private const uint WS_EX_NOACTIVATE = 0x8000000;
        private const uint WS_EX_TOPMOST = 0x00000008;

        private Button button10;
        private Button button9;
        private Button button8;
        private Button button7;
        private Button button6;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private Button button__P;
        private Button button__O;
        private Button button__I;
        private Button button__U;
        private Button button__Y;
        private Button button__T;
        private Button button__R;
        private Button button__E;
        private Button button__w;
        private Button button__Q;
        private Button button__Z;
        private Button button__L;
        private Button button__K;
        private Button button__J;
        private Button button__H;
        private Button button__G;
        private Button button__F;
        private Button button__D;
        private Button button__S;
        private Button button__A;
        private Button button__M;
        private Button button__N;
        private Button button__B;
        private Button button__V;
        private Button button__C;
        private Button button__X;
        /// <summary>
        /// A CheckBox drawn with Button appearance acts as a latching toggle, and its Checked value
        /// is the Caps state Alphabet reads.
        /// </summary>
        private CheckBox btnCaps;
        private Button button31;
        private Button button33;
        private Button button46;
        private Button button47;
        private Button button49;
        private Button button51;
        private Button button52;
        private Button button60;
        private Button button61;
        private Button button53;
        private Button button54;
        private Button btnSpc;
        private CheckBox BtnShift;
        private Button btnEnter2;
        private Button BtnBkSpc;
        private Button BtnDelete;
        private Button btnDown;
        private Button btnUp;
        private Button btnLeft;
        private Button btnRight;
        private Button btnTab;
        private CheckBox BtnControl;
        private Button button11;
        private Button button12;
        private Button button13;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// WS_EX_NOACTIVATE keeps clicks on the form from taking focus, so SendKeys output still
        /// reaches the window the user was typing in. WS_EX_TOPMOST keeps the form above other
        /// windows.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= (int)WS_EX_NOACTIVATE; //setting the style
                cp.ExStyle |= (int)WS_EX_TOPMOST; //setting the style
                return cp; //return the cp because that is what we use inside CreateHandle method of Control class
            }
        }

        public KeyBoard()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the letter buttons are null until then.
            LowerBtn();

            Rectangle workingArea = Screen.GetWorkingArea(this);  //shape area of space left after reducing task bar
            // Example: with a 1920×1040 working area and a Size of 1159×337, X = 1920 − 1249 = 671
            // and Y = 1040 − 277 = 763. The form's bottom edge therefore lands 60 px below the
            // working area's bottom. StartPosition is Manual, so this Location is kept.
            this.Location = new Point(workingArea.Right - (Size.Width + 90), workingArea.Bottom - (Size.Height - 60));

        }

        /// <summary>
        /// Shared click highlight for every key. The matching MouseLeave handler restores White for
        /// light keys or Black for dark ones.
        /// </summary>
        private void button71_MouseClick(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            button.BackColor = Color.LawnGreen;
        }

        private void button71_MouseHover(object sender, EventArgs e)
        {
        }

        private void button72_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackColor = Color.White;
        }

        /// <summary>
        /// Sends the label text unchanged, so it is only wired to keys whose text has no SendKeys
        /// meaning (&amp;, -, /, ., ,, =). Characters such as + ^ % ( ) need the braced handlers
        /// below.
        /// </summary>
        private void button66_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            SendKeys.Send(button.Text);
        }

        private void Alphabet(object sender, EventArgs e)
        {
            // Digits also come here, and ToUpper or ToLower leaves them unchanged, so Ctrl+1 is
            // sent as "^1".
            Button button = (Button)sender;
            // Ctrl wins over Caps and Shift and sends "^" plus the lowercased key text as a chord. Ctrl is
            // one-shot and clears itself after a single key, but Shift stays set when Ctrl was
            // used.
            if (BtnControl.Checked)
            {
                SendKeys.Send("^" + button.Text.ToLower());
                BtnControl.Checked = false;
            }
            else if (btnCaps.Checked || BtnShift.Checked)
            {
                // Clearing Shift fires BtnShift_CheckedChanged, which relabels the keys to
                // lowercase unless Caps is on. Caps itself is never cleared here. Example: with
                // Shift on, pressing the "A" key sends "A", and the labels return to "a".
                SendKeys.Send(button.Text.ToUpper());
                BtnShift.Checked = false;
            }
            else
            {
                SendKeys.Send(button.Text.ToLower());
            }
        }

        private void btnEnter2_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        private void btnEnter1_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        private void btnSpc_Click(object sender, EventArgs e)
        {
            SendKeys.Send(" ");
        }

        private void btnCaps_CheckedChanged(object sender, EventArgs e)
        {
            if (btnCaps.Checked)
            {
                btnCaps.BackColor = Color.OrangeRed;
                UpperBtn();
            }
            else
            {
                btnCaps.BackColor = Color.Black;
                LowerBtn();
            }
        }

        private void BtnShift_CheckedChanged(object sender, EventArgs e)
        {
            if (BtnShift.Checked)
            {
                BtnShift.BackColor = Color.OrangeRed;
                UpperBtn();
            }
            else
            {
                BtnShift.BackColor = Color.Black;
                // Caps keeps the labels uppercase after Shift is released; only with both off are
                // the letters lowered.
                if (btnCaps.Checked == false)
                {
                    LowerBtn();
                }
            }
        }

        private void BtnBkSpc_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{BKSP}");
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{DEL}");
        }

        private void btnTab_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{RIGHT}");
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{LEFT}");
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{UP}");
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{DOWN}");
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // In SendKeys, parentheses group keys and + ^ % are Shift, Ctrl and Alt. Wrapping a
            // character in braces sends it literally.
            SendKeys.Send("{(}");
        }

        private void button51_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{)}");
        }

        private void button63_Click(object sender, EventArgs e)
        {
            // "{{}" sends a literal opening brace and "{}}" a closing one, because braces are
            // SendKeys delimiters.
            System.Windows.Forms.SendKeys.Send("{{}");
        }

        private void button62_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{}}");
        }

        private void button69_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{[}");
        }

        private void button68_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{]}");
        }

        private void button53_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{+}");
        }

        private void button46_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{*}");
        }

        private void button32_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{^}");
        }

        private void button33_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{@}");
        }

        /// <summary>
        /// Only recolours the key; Alphabet clears Checked after one chord, which brings this
        /// handler back to black.
        /// </summary>
        private void BtnControl_CheckedChanged(object sender, EventArgs e)
        {
            if (BtnControl.Checked)
                BtnControl.BackColor = Color.OrangeRed;
            else
                BtnControl.BackColor = Color.Black;
        }

        private void btnTab_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackColor = Color.Black;
        }

        private void ChkCaps_MouseHover(object sender, EventArgs e)
        {
            CheckBox button = (CheckBox)sender;
            button.BackColor = Color.LawnGreen;
        }

        /// <summary>
        /// Only an unchecked toggle is reset to black; a checked one keeps whatever colour it has
        /// when the pointer leaves.
        /// </summary>
        private void ChkCaps_MouseLeave(object sender, EventArgs e)
        {
            CheckBox button = (CheckBox)sender;
            if (button.Checked == false)
                button.BackColor = Color.Black;
        }

        /// <summary>
        /// Relabels only the 26 letter keys; digits and symbols keep their text. Alphabet reads
        /// these labels, so the two must stay in step.
        /// </summary>
        public void LowerBtn()
        {
            button__Q.Text = "q".ToLower();
            button__w.Text = "w".ToLower();
            button__E.Text = "e".ToLower();
            button__R.Text = "r".ToLower();
            button__T.Text = "t".ToLower();
            button__Y.Text = "y".ToLower();
            button__U.Text = "u".ToLower();
            button__I.Text = "i".ToLower();
            button__O.Text = "o".ToLower();
            button__P.Text = "p".ToLower();
            button__A.Text = "a".ToLower();
            button__S.Text = "s".ToLower();
            button__D.Text = "d".ToLower();
            button__F.Text = "f".ToLower();
            button__G.Text = "g".ToLower();
            button__H.Text = "h".ToLower();
            button__J.Text = "j".ToLower();
            button__K.Text = "k".ToLower();
            button__L.Text = "l".ToLower();
            button__Z.Text = "z".ToLower();
            button__X.Text = "x".ToLower();
            button__C.Text = "c".ToLower();
            button__V.Text = "v".ToLower();
            button__B.Text = "b".ToLower();
            button__N.Text = "n".ToLower();
            button__M.Text = "m".ToLower();
        }

        /// <summary>
        /// Counterpart of LowerBtn, called when Caps or Shift turns on.
        /// </summary>
        public void UpperBtn()
        {
            button__Q.Text = "Q".ToUpper();
            button__w.Text = "W".ToUpper();
            button__E.Text = "E".ToUpper();
            button__R.Text = "R".ToUpper();
            button__T.Text = "T".ToUpper();
            button__Y.Text = "Y".ToUpper();
            button__U.Text = "U".ToUpper();
            button__I.Text = "I".ToUpper();
            button__O.Text = "O".ToUpper();
            button__P.Text = "P".ToUpper();
            button__A.Text = "A".ToUpper();
            button__S.Text = "S".ToUpper();
            button__D.Text = "D".ToUpper();
            button__F.Text = "F".ToUpper();
            button__G.Text = "G".ToUpper();
            button__H.Text = "H".ToUpper();
            button__J.Text = "J".ToUpper();
            button__K.Text = "K".ToUpper();
            button__L.Text = "L".ToUpper();
            button__Z.Text = "Z".ToUpper();
            button__X.Text = "X".ToUpper();
            button__C.Text = "C".ToUpper();
            button__V.Text = "V".ToUpper();
            button__B.Text = "B".ToUpper();
            button__N.Text = "N".ToUpper();
            button__M.Text = "M".ToUpper();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // StartOSK returns its Process even when Start threw, so HasStarted decides whether
            // StopOSK runs.
            if (HasStarted(StartOSK()))
                StopOSK();
        }

        private static bool HasStarted(Process prc)
        {
            try
            {
                // Reading Id on a Process that never started throws InvalidOperationException,
                // which is mapped to false here.
                return prc.Id != 0;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public static Process StartOSK()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            Process prc = new Process();
            try
            {
                prc.StartInfo.UseShellExecute = true;
                prc.StartInfo.FileName = startupPath + "\\NKeyboard.exe";
                // With UseShellExecute, the "runas" verb asks Windows for elevation. A declined
                // prompt or a missing file throws inside Start and lands in the catch, and the
                // unstarted Process is still returned.
                prc.StartInfo.Verb = "runas";
                prc.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return prc;
        }
        public static Process StartOSKS()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            Process prc = new Process();
            try
            {
                prc.StartInfo.UseShellExecute = true;
                // Same launch path as StartOSK, but for SKeyboard.exe. Its caller does not check
                // the result.
                prc.StartInfo.FileName = startupPath + "\\SKeyboard.exe";
                prc.StartInfo.Verb = "runas";
                prc.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return prc;
        }

        public static bool StopOSK()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            bool OK = false;
            try
            {
                // Matches every running process named VKeyboard, without an extension, and kills
                // and disposes each one.
                Process[] ps = Process.GetProcessesByName("VKeyboard");
                foreach (Process p in ps)
                {
                    p.Kill();
                    p.Dispose();
                    OK = true;
                }
            }
            catch (Exception ex)
            {
                // OK is also true after any caught exception, so a false return means only that no
                // matching process was found.
                OK = true;
                MessageBox.Show(ex.Message);
            }
            return OK;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // StopOSK runs whether or not the launch succeeded.
            StartOSKS();
            StopOSK();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{%}");
        }

        private void btnEnter2_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while about 60 controls are created, styled and wired, then resumed
        /// once at the end. Letter keys start with lowercase labels, matching the LowerBtn call in
        /// the constructor. Adding a key means creating it here, adding it to Controls, and
        /// choosing its Click handler by whether its text is plain (button66_Click), a letter or
        /// digit (Alphabet), or special to SendKeys (a braced handler).
        /// </summary>
        private void InitializeComponent()
        {
            button10 = new Button();
            button9 = new Button();
            button8 = new Button();
            button7 = new Button();
            button6 = new Button();
            button5 = new Button();
            button4 = new Button();
            button3 = new Button();
            button2 = new Button();
            button1 = new Button();
            button__P = new Button();
            button__O = new Button();
            button__I = new Button();
            button__U = new Button();
            button__Y = new Button();
            button__T = new Button();
            button__R = new Button();
            button__E = new Button();
            button__w = new Button();
            button__Q = new Button();
            button__Z = new Button();
            button__L = new Button();
            button__K = new Button();
            button__J = new Button();
            button__H = new Button();
            button__G = new Button();
            button__F = new Button();
            button__D = new Button();
            button__S = new Button();
            button__A = new Button();
            button__M = new Button();
            button__N = new Button();
            button__B = new Button();
            button__V = new Button();
            button__C = new Button();
            button__X = new Button();
            btnCaps = new CheckBox();
            button31 = new Button();
            button33 = new Button();
            button46 = new Button();
            button47 = new Button();
            button49 = new Button();
            button51 = new Button();
            button52 = new Button();
            button60 = new Button();
            button61 = new Button();
            button53 = new Button();
            button54 = new Button();
            btnSpc = new Button();
            BtnShift = new CheckBox();
            btnEnter2 = new Button();
            BtnBkSpc = new Button();
            BtnDelete = new Button();
            btnDown = new Button();
            btnUp = new Button();
            btnLeft = new Button();
            btnRight = new Button();
            btnTab = new Button();
            BtnControl = new CheckBox();
            button11 = new Button();
            button12 = new Button();
            button13 = new Button();
            SuspendLayout();
            // 
            // button10
            // 
            button10.BackColor = Color.White;
            button10.FlatAppearance.MouseDownBackColor = Color.White;
            button10.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button10.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button10.ForeColor = Color.MidnightBlue;
            button10.Location = new Point(926, 238);
            button10.Name = "button10";
            button10.Size = new Size(67, 55);
            button10.TabIndex = 30;
            button10.Text = "0";
            button10.UseVisualStyleBackColor = false;
            button10.Click += Alphabet;
            button10.MouseClick += button71_MouseClick;
            button10.MouseLeave += button72_MouseLeave;
            button10.MouseHover += button71_MouseHover;
            // 
            // button9
            // 
            button9.BackColor = Color.White;
            button9.FlatAppearance.MouseDownBackColor = Color.White;
            button9.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button9.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button9.ForeColor = Color.MidnightBlue;
            button9.Location = new Point(926, 62);
            button9.Name = "button9";
            button9.Size = new Size(67, 55);
            button9.TabIndex = 29;
            button9.Text = "9";
            button9.UseVisualStyleBackColor = false;
            button9.Click += Alphabet;
            button9.MouseClick += button71_MouseClick;
            button9.MouseLeave += button72_MouseLeave;
            button9.MouseHover += button71_MouseHover;
            // 
            // button8
            // 
            button8.BackColor = Color.White;
            button8.FlatAppearance.MouseDownBackColor = Color.White;
            button8.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button8.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button8.ForeColor = Color.MidnightBlue;
            button8.Location = new Point(999, 62);
            button8.Name = "button8";
            button8.Size = new Size(67, 55);
            button8.TabIndex = 28;
            button8.Text = "8";
            button8.UseVisualStyleBackColor = false;
            button8.Click += Alphabet;
            button8.MouseClick += button71_MouseClick;
            button8.MouseLeave += button72_MouseLeave;
            button8.MouseHover += button71_MouseHover;
            // 
            // button7
            // 
            button7.BackColor = Color.White;
            button7.FlatAppearance.MouseDownBackColor = Color.White;
            button7.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button7.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button7.ForeColor = Color.MidnightBlue;
            button7.Location = new Point(1072, 62);
            button7.Name = "button7";
            button7.Size = new Size(67, 55);
            button7.TabIndex = 27;
            button7.Text = "7";
            button7.UseVisualStyleBackColor = false;
            button7.Click += Alphabet;
            button7.MouseClick += button71_MouseClick;
            button7.MouseLeave += button72_MouseLeave;
            button7.MouseHover += button71_MouseHover;
            // 
            // button6
            // 
            button6.BackColor = Color.White;
            button6.FlatAppearance.MouseDownBackColor = Color.White;
            button6.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button6.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button6.ForeColor = Color.MidnightBlue;
            button6.Location = new Point(926, 120);
            button6.Name = "button6";
            button6.Size = new Size(67, 55);
            button6.TabIndex = 26;
            button6.Text = "6";
            button6.UseVisualStyleBackColor = false;
            button6.Click += Alphabet;
            button6.MouseClick += button71_MouseClick;
            button6.MouseLeave += button72_MouseLeave;
            button6.MouseHover += button71_MouseHover;
            // 
            // button5
            // 
            button5.BackColor = Color.White;
            button5.FlatAppearance.MouseDownBackColor = Color.White;
            button5.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button5.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button5.ForeColor = Color.MidnightBlue;
            button5.Location = new Point(999, 120);
            button5.Name = "button5";
            button5.Size = new Size(67, 55);
            button5.TabIndex = 25;
            button5.Text = "5";
            button5.UseVisualStyleBackColor = false;
            button5.Click += Alphabet;
            button5.MouseClick += button71_MouseClick;
            button5.MouseLeave += button72_MouseLeave;
            button5.MouseHover += button71_MouseHover;
            // 
            // button4
            // 
            button4.BackColor = Color.White;
            button4.FlatAppearance.MouseDownBackColor = Color.White;
            button4.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button4.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button4.ForeColor = Color.MidnightBlue;
            button4.Location = new Point(1072, 120);
            button4.Name = "button4";
            button4.Size = new Size(67, 55);
            button4.TabIndex = 24;
            button4.Text = "4";
            button4.UseVisualStyleBackColor = false;
            button4.Click += Alphabet;
            button4.MouseClick += button71_MouseClick;
            button4.MouseLeave += button72_MouseLeave;
            button4.MouseHover += button71_MouseHover;
            // 
            // button3
            // 
            button3.BackColor = Color.White;
            button3.FlatAppearance.MouseDownBackColor = Color.White;
            button3.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button3.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.MidnightBlue;
            button3.Location = new Point(926, 179);
            button3.Name = "button3";
            button3.Size = new Size(67, 55);
            button3.TabIndex = 23;
            button3.Text = "3";
            button3.UseVisualStyleBackColor = false;
            button3.Click += Alphabet;
            button3.MouseClick += button71_MouseClick;
            button3.MouseLeave += button72_MouseLeave;
            button3.MouseHover += button71_MouseHover;
            // 
            // button2
            // 
            button2.BackColor = Color.White;
            button2.FlatAppearance.MouseDownBackColor = Color.White;
            button2.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button2.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.MidnightBlue;
            button2.Location = new Point(999, 179);
            button2.Name = "button2";
            button2.Size = new Size(67, 55);
            button2.TabIndex = 22;
            button2.Text = "2";
            button2.UseVisualStyleBackColor = false;
            button2.Click += Alphabet;
            button2.MouseClick += button71_MouseClick;
            button2.MouseLeave += button72_MouseLeave;
            button2.MouseHover += button71_MouseHover;
            // 
            // button1
            // 
            button1.BackColor = Color.White;
            button1.FlatAppearance.MouseDownBackColor = Color.White;
            button1.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button1.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.MidnightBlue;
            button1.Location = new Point(1072, 179);
            button1.Name = "button1";
            button1.Size = new Size(67, 55);
            button1.TabIndex = 21;
            button1.Text = "1";
            button1.UseVisualStyleBackColor = false;
            button1.Click += Alphabet;
            button1.MouseClick += button71_MouseClick;
            button1.MouseLeave += button72_MouseLeave;
            button1.MouseHover += button71_MouseHover;
            // 
            // button__P
            // 
            button__P.BackColor = Color.White;
            button__P.FlatAppearance.MouseDownBackColor = Color.White;
            button__P.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__P.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__P.ForeColor = Color.MidnightBlue;
            button__P.Location = new Point(787, 62);
            button__P.Name = "button__P";
            button__P.Size = new Size(67, 55);
            button__P.TabIndex = 40;
            button__P.Text = "p";
            button__P.UseVisualStyleBackColor = false;
            button__P.Click += Alphabet;
            button__P.MouseClick += button71_MouseClick;
            button__P.MouseLeave += button72_MouseLeave;
            button__P.MouseHover += button71_MouseHover;
            // 
            // button__O
            // 
            button__O.BackColor = Color.White;
            button__O.FlatAppearance.MouseDownBackColor = Color.White;
            button__O.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__O.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__O.ForeColor = Color.MidnightBlue;
            button__O.Location = new Point(714, 62);
            button__O.Name = "button__O";
            button__O.Size = new Size(67, 55);
            button__O.TabIndex = 39;
            button__O.Text = "o";
            button__O.UseVisualStyleBackColor = false;
            button__O.Click += Alphabet;
            button__O.MouseClick += button71_MouseClick;
            button__O.MouseLeave += button72_MouseLeave;
            button__O.MouseHover += button71_MouseHover;
            // 
            // button__I
            // 
            button__I.BackColor = Color.White;
            button__I.FlatAppearance.MouseDownBackColor = Color.White;
            button__I.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__I.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__I.ForeColor = Color.MidnightBlue;
            button__I.Location = new Point(643, 62);
            button__I.Name = "button__I";
            button__I.Size = new Size(67, 55);
            button__I.TabIndex = 38;
            button__I.Text = "i";
            button__I.UseVisualStyleBackColor = false;
            button__I.Click += Alphabet;
            button__I.MouseClick += button71_MouseClick;
            button__I.MouseLeave += button72_MouseLeave;
            button__I.MouseHover += button71_MouseHover;
            // 
            // button__U
            // 
            button__U.BackColor = Color.White;
            button__U.FlatAppearance.MouseDownBackColor = Color.White;
            button__U.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__U.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__U.ForeColor = Color.MidnightBlue;
            button__U.Location = new Point(572, 62);
            button__U.Name = "button__U";
            button__U.Size = new Size(67, 55);
            button__U.TabIndex = 37;
            button__U.Text = "u";
            button__U.UseVisualStyleBackColor = false;
            button__U.Click += Alphabet;
            button__U.MouseClick += button71_MouseClick;
            button__U.MouseLeave += button72_MouseLeave;
            button__U.MouseHover += button71_MouseHover;
            // 
            // button__Y
            // 
            button__Y.BackColor = Color.White;
            button__Y.FlatAppearance.MouseDownBackColor = Color.White;
            button__Y.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__Y.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__Y.ForeColor = Color.MidnightBlue;
            button__Y.Location = new Point(501, 62);
            button__Y.Name = "button__Y";
            button__Y.Size = new Size(67, 55);
            button__Y.TabIndex = 36;
            button__Y.Text = "y";
            button__Y.UseVisualStyleBackColor = false;
            button__Y.Click += Alphabet;
            button__Y.MouseClick += button71_MouseClick;
            button__Y.MouseLeave += button72_MouseLeave;
            button__Y.MouseHover += button71_MouseHover;
            // 
            // button__T
            // 
            button__T.BackColor = Color.White;
            button__T.FlatAppearance.MouseDownBackColor = Color.White;
            button__T.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__T.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__T.ForeColor = Color.MidnightBlue;
            button__T.Location = new Point(430, 62);
            button__T.Name = "button__T";
            button__T.Size = new Size(67, 55);
            button__T.TabIndex = 35;
            button__T.Text = "t";
            button__T.UseVisualStyleBackColor = false;
            button__T.Click += Alphabet;
            button__T.MouseClick += button71_MouseClick;
            button__T.MouseLeave += button72_MouseLeave;
            button__T.MouseHover += button71_MouseHover;
            // 
            // button__R
            // 
            button__R.BackColor = Color.White;
            button__R.FlatAppearance.MouseDownBackColor = Color.White;
            button__R.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__R.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__R.ForeColor = Color.MidnightBlue;
            button__R.Location = new Point(359, 62);
            button__R.Name = "button__R";
            button__R.Size = new Size(67, 55);
            button__R.TabIndex = 34;
            button__R.Text = "r";
            button__R.UseVisualStyleBackColor = false;
            button__R.Click += Alphabet;
            button__R.MouseClick += button71_MouseClick;
            button__R.MouseLeave += button72_MouseLeave;
            button__R.MouseHover += button71_MouseHover;
            // 
            // button__E
            // 
            button__E.BackColor = Color.White;
            button__E.FlatAppearance.MouseDownBackColor = Color.White;
            button__E.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__E.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__E.ForeColor = Color.MidnightBlue;
            button__E.Location = new Point(289, 62);
            button__E.Name = "button__E";
            button__E.Size = new Size(67, 55);
            button__E.TabIndex = 33;
            button__E.Text = "e";
            button__E.UseVisualStyleBackColor = false;
            button__E.Click += Alphabet;
            button__E.MouseClick += button71_MouseClick;
            button__E.MouseLeave += button72_MouseLeave;
            button__E.MouseHover += button71_MouseHover;
            // 
            // button__w
            // 
            button__w.BackColor = Color.White;
            button__w.FlatAppearance.MouseDownBackColor = Color.White;
            button__w.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__w.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__w.ForeColor = Color.MidnightBlue;
            button__w.Location = new Point(219, 62);
            button__w.Name = "button__w";
            button__w.Size = new Size(67, 55);
            button__w.TabIndex = 32;
            button__w.Text = "w";
            button__w.UseVisualStyleBackColor = false;
            button__w.Click += Alphabet;
            button__w.MouseClick += button71_MouseClick;
            button__w.MouseLeave += button72_MouseLeave;
            button__w.MouseHover += button71_MouseHover;
            // 
            // button__Q
            // 
            button__Q.BackColor = Color.White;
            button__Q.FlatAppearance.MouseDownBackColor = Color.White;
            button__Q.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__Q.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__Q.ForeColor = Color.MidnightBlue;
            button__Q.Location = new Point(149, 62);
            button__Q.Name = "button__Q";
            button__Q.Size = new Size(67, 55);
            button__Q.TabIndex = 31;
            button__Q.Text = "q";
            button__Q.UseVisualStyleBackColor = false;
            button__Q.Click += Alphabet;
            button__Q.MouseClick += button71_MouseClick;
            button__Q.MouseLeave += button72_MouseLeave;
            button__Q.MouseHover += button71_MouseHover;
            // 
            // button__Z
            // 
            button__Z.BackColor = Color.White;
            button__Z.FlatAppearance.MouseDownBackColor = Color.White;
            button__Z.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__Z.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__Z.ForeColor = Color.MidnightBlue;
            button__Z.Location = new Point(196, 179);
            button__Z.Name = "button__Z";
            button__Z.Size = new Size(67, 55);
            button__Z.TabIndex = 50;
            button__Z.Text = "z";
            button__Z.UseVisualStyleBackColor = false;
            button__Z.Click += Alphabet;
            button__Z.MouseClick += button71_MouseClick;
            button__Z.MouseLeave += button72_MouseLeave;
            button__Z.MouseHover += button71_MouseHover;
            // 
            // button__L
            // 
            button__L.BackColor = Color.White;
            button__L.FlatAppearance.MouseDownBackColor = Color.White;
            button__L.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__L.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__L.ForeColor = Color.MidnightBlue;
            button__L.Location = new Point(741, 120);
            button__L.Name = "button__L";
            button__L.Size = new Size(67, 55);
            button__L.TabIndex = 49;
            button__L.Text = "l";
            button__L.UseVisualStyleBackColor = false;
            button__L.Click += Alphabet;
            button__L.MouseClick += button71_MouseClick;
            button__L.MouseLeave += button72_MouseLeave;
            button__L.MouseHover += button71_MouseHover;
            // 
            // button__K
            // 
            button__K.BackColor = Color.White;
            button__K.FlatAppearance.MouseDownBackColor = Color.White;
            button__K.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__K.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__K.ForeColor = Color.MidnightBlue;
            button__K.Location = new Point(671, 120);
            button__K.Name = "button__K";
            button__K.Size = new Size(67, 55);
            button__K.TabIndex = 48;
            button__K.Text = "k";
            button__K.UseVisualStyleBackColor = false;
            button__K.Click += Alphabet;
            button__K.MouseClick += button71_MouseClick;
            button__K.MouseLeave += button72_MouseLeave;
            button__K.MouseHover += button71_MouseHover;
            // 
            // button__J
            // 
            button__J.BackColor = Color.White;
            button__J.FlatAppearance.MouseDownBackColor = Color.White;
            button__J.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__J.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__J.ForeColor = Color.MidnightBlue;
            button__J.Location = new Point(600, 120);
            button__J.Name = "button__J";
            button__J.Size = new Size(67, 55);
            button__J.TabIndex = 47;
            button__J.Text = "j";
            button__J.UseVisualStyleBackColor = false;
            button__J.Click += Alphabet;
            button__J.MouseClick += button71_MouseClick;
            button__J.MouseLeave += button72_MouseLeave;
            button__J.MouseHover += button71_MouseHover;
            // 
            // button__H
            // 
            button__H.BackColor = Color.White;
            button__H.FlatAppearance.MouseDownBackColor = Color.White;
            button__H.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__H.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__H.ForeColor = Color.MidnightBlue;
            button__H.Location = new Point(529, 120);
            button__H.Name = "button__H";
            button__H.Size = new Size(67, 55);
            button__H.TabIndex = 46;
            button__H.Text = "h";
            button__H.UseVisualStyleBackColor = false;
            button__H.Click += Alphabet;
            button__H.MouseClick += button71_MouseClick;
            button__H.MouseLeave += button72_MouseLeave;
            button__H.MouseHover += button71_MouseHover;
            // 
            // button__G
            // 
            button__G.BackColor = Color.White;
            button__G.FlatAppearance.MouseDownBackColor = Color.White;
            button__G.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__G.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__G.ForeColor = Color.MidnightBlue;
            button__G.Location = new Point(458, 120);
            button__G.Name = "button__G";
            button__G.Size = new Size(67, 55);
            button__G.TabIndex = 45;
            button__G.Text = "g";
            button__G.UseVisualStyleBackColor = false;
            button__G.Click += Alphabet;
            button__G.MouseClick += button71_MouseClick;
            button__G.MouseLeave += button72_MouseLeave;
            button__G.MouseHover += button71_MouseHover;
            // 
            // button__F
            // 
            button__F.BackColor = Color.White;
            button__F.FlatAppearance.MouseDownBackColor = Color.White;
            button__F.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__F.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__F.ForeColor = Color.MidnightBlue;
            button__F.Location = new Point(387, 120);
            button__F.Name = "button__F";
            button__F.Size = new Size(67, 55);
            button__F.TabIndex = 44;
            button__F.Text = "f";
            button__F.UseVisualStyleBackColor = false;
            button__F.Click += Alphabet;
            button__F.MouseClick += button71_MouseClick;
            button__F.MouseLeave += button72_MouseLeave;
            button__F.MouseHover += button71_MouseHover;
            // 
            // button__D
            // 
            button__D.BackColor = Color.White;
            button__D.FlatAppearance.MouseDownBackColor = Color.White;
            button__D.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__D.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__D.ForeColor = Color.MidnightBlue;
            button__D.Location = new Point(316, 120);
            button__D.Name = "button__D";
            button__D.Size = new Size(67, 55);
            button__D.TabIndex = 43;
            button__D.Text = "d";
            button__D.UseVisualStyleBackColor = false;
            button__D.Click += Alphabet;
            button__D.MouseClick += button71_MouseClick;
            button__D.MouseLeave += button72_MouseLeave;
            button__D.MouseHover += button71_MouseHover;
            // 
            // button__S
            // 
            button__S.BackColor = Color.White;
            button__S.FlatAppearance.MouseDownBackColor = Color.White;
            button__S.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__S.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__S.ForeColor = Color.MidnightBlue;
            button__S.Location = new Point(246, 120);
            button__S.Name = "button__S";
            button__S.Size = new Size(67, 55);
            button__S.TabIndex = 42;
            button__S.Text = "s";
            button__S.UseVisualStyleBackColor = false;
            button__S.Click += Alphabet;
            button__S.MouseClick += button71_MouseClick;
            button__S.MouseLeave += button72_MouseLeave;
            button__S.MouseHover += button71_MouseHover;
            // 
            // button__A
            // 
            button__A.BackColor = Color.White;
            button__A.FlatAppearance.MouseDownBackColor = Color.White;
            button__A.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__A.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__A.ForeColor = Color.MidnightBlue;
            button__A.Location = new Point(176, 120);
            button__A.Name = "button__A";
            button__A.Size = new Size(67, 55);
            button__A.TabIndex = 41;
            button__A.Text = "a";
            button__A.UseVisualStyleBackColor = false;
            button__A.Click += Alphabet;
            button__A.MouseClick += button71_MouseClick;
            button__A.MouseLeave += button72_MouseLeave;
            button__A.MouseHover += button71_MouseHover;
            // 
            // button__M
            // 
            button__M.BackColor = Color.White;
            button__M.FlatAppearance.MouseDownBackColor = Color.White;
            button__M.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__M.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__M.ForeColor = Color.MidnightBlue;
            button__M.Location = new Point(620, 179);
            button__M.Name = "button__M";
            button__M.Size = new Size(67, 55);
            button__M.TabIndex = 56;
            button__M.Text = "m";
            button__M.UseVisualStyleBackColor = false;
            button__M.Click += Alphabet;
            button__M.MouseClick += button71_MouseClick;
            button__M.MouseLeave += button72_MouseLeave;
            button__M.MouseHover += button71_MouseHover;
            // 
            // button__N
            // 
            button__N.BackColor = Color.White;
            button__N.FlatAppearance.MouseDownBackColor = Color.White;
            button__N.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__N.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__N.ForeColor = Color.MidnightBlue;
            button__N.Location = new Point(549, 179);
            button__N.Name = "button__N";
            button__N.Size = new Size(67, 55);
            button__N.TabIndex = 55;
            button__N.Text = "n";
            button__N.UseVisualStyleBackColor = false;
            button__N.Click += Alphabet;
            button__N.MouseClick += button71_MouseClick;
            button__N.MouseLeave += button72_MouseLeave;
            button__N.MouseHover += button71_MouseHover;
            // 
            // button__B
            // 
            button__B.BackColor = Color.White;
            button__B.FlatAppearance.MouseDownBackColor = Color.White;
            button__B.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__B.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__B.ForeColor = Color.MidnightBlue;
            button__B.Location = new Point(478, 179);
            button__B.Name = "button__B";
            button__B.Size = new Size(67, 55);
            button__B.TabIndex = 54;
            button__B.Text = "b";
            button__B.UseVisualStyleBackColor = false;
            button__B.Click += Alphabet;
            button__B.MouseClick += button71_MouseClick;
            button__B.MouseLeave += button72_MouseLeave;
            button__B.MouseHover += button71_MouseHover;
            // 
            // button__V
            // 
            button__V.BackColor = Color.White;
            button__V.FlatAppearance.MouseDownBackColor = Color.White;
            button__V.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__V.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__V.ForeColor = Color.MidnightBlue;
            button__V.Location = new Point(407, 179);
            button__V.Name = "button__V";
            button__V.Size = new Size(67, 55);
            button__V.TabIndex = 53;
            button__V.Text = "v";
            button__V.UseVisualStyleBackColor = false;
            button__V.Click += Alphabet;
            button__V.MouseClick += button71_MouseClick;
            button__V.MouseLeave += button72_MouseLeave;
            button__V.MouseHover += button71_MouseHover;
            // 
            // button__C
            // 
            button__C.BackColor = Color.White;
            button__C.FlatAppearance.MouseDownBackColor = Color.White;
            button__C.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__C.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__C.ForeColor = Color.MidnightBlue;
            button__C.Location = new Point(336, 179);
            button__C.Name = "button__C";
            button__C.Size = new Size(67, 55);
            button__C.TabIndex = 52;
            button__C.Text = "c";
            button__C.UseVisualStyleBackColor = false;
            button__C.Click += Alphabet;
            button__C.MouseClick += button71_MouseClick;
            button__C.MouseLeave += button72_MouseLeave;
            button__C.MouseHover += button71_MouseHover;
            // 
            // button__X
            // 
            button__X.BackColor = Color.White;
            button__X.FlatAppearance.MouseDownBackColor = Color.White;
            button__X.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button__X.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button__X.ForeColor = Color.MidnightBlue;
            button__X.Location = new Point(266, 179);
            button__X.Name = "button__X";
            button__X.Size = new Size(67, 55);
            button__X.TabIndex = 51;
            button__X.Text = "x";
            button__X.UseVisualStyleBackColor = false;
            button__X.Click += Alphabet;
            button__X.MouseClick += button71_MouseClick;
            button__X.MouseLeave += button72_MouseLeave;
            button__X.MouseHover += button71_MouseHover;
            // 
            // btnCaps
            // 
            btnCaps.Appearance = Appearance.Button;
            btnCaps.BackColor = Color.Black;
            btnCaps.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCaps.ForeColor = Color.White;
            btnCaps.Location = new Point(4, 62);
            btnCaps.Name = "btnCaps";
            btnCaps.Size = new Size(141, 55);
            btnCaps.TabIndex = 58;
            btnCaps.Text = "Caps Lock";
            btnCaps.TextAlign = ContentAlignment.MiddleCenter;
            btnCaps.UseVisualStyleBackColor = false;
            btnCaps.CheckedChanged += btnCaps_CheckedChanged;
            btnCaps.MouseLeave += ChkCaps_MouseLeave;
            btnCaps.MouseHover += ChkCaps_MouseHover;
            // 
            // button31
            // 
            button31.BackColor = Color.White;
            button31.FlatAppearance.MouseDownBackColor = Color.White;
            button31.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button31.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button31.ForeColor = Color.MidnightBlue;
            button31.Location = new Point(501, 4);
            button31.Name = "button31";
            button31.Size = new Size(67, 55);
            button31.TabIndex = 67;
            button31.Text = "&";
            button31.UseMnemonic = false;
            button31.UseVisualStyleBackColor = false;
            button31.Click += button66_Click;
            button31.MouseClick += button71_MouseClick;
            button31.MouseLeave += button72_MouseLeave;
            button31.MouseHover += button71_MouseHover;
            // 
            // button33
            // 
            button33.BackColor = Color.White;
            button33.FlatAppearance.MouseDownBackColor = Color.White;
            button33.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button33.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button33.ForeColor = Color.MidnightBlue;
            button33.Location = new Point(430, 4);
            button33.Name = "button33";
            button33.Size = new Size(67, 55);
            button33.TabIndex = 65;
            button33.Text = "@";
            button33.UseVisualStyleBackColor = false;
            button33.Click += button33_Click;
            button33.MouseClick += button71_MouseClick;
            button33.MouseLeave += button72_MouseLeave;
            button33.MouseHover += button71_MouseHover;
            // 
            // button46
            // 
            button46.BackColor = Color.White;
            button46.FlatAppearance.MouseDownBackColor = Color.White;
            button46.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button46.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button46.ForeColor = Color.MidnightBlue;
            button46.Location = new Point(926, 4);
            button46.Name = "button46";
            button46.Size = new Size(67, 55);
            button46.TabIndex = 68;
            button46.Text = "*";
            button46.UseVisualStyleBackColor = false;
            button46.Click += button46_Click;
            button46.MouseClick += button71_MouseClick;
            button46.MouseLeave += button72_MouseLeave;
            button46.MouseHover += button71_MouseHover;
            // 
            // button47
            // 
            button47.BackColor = Color.White;
            button47.FlatAppearance.MouseDownBackColor = Color.White;
            button47.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button47.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button47.ForeColor = Color.MidnightBlue;
            button47.Location = new Point(572, 4);
            button47.Name = "button47";
            button47.Size = new Size(67, 55);
            button47.TabIndex = 69;
            button47.Text = "(";
            button47.UseVisualStyleBackColor = false;
            button47.Click += button47_Click;
            button47.MouseClick += button71_MouseClick;
            button47.MouseLeave += button72_MouseLeave;
            button47.MouseHover += button71_MouseHover;
            // 
            // button49
            // 
            button49.BackColor = Color.White;
            button49.FlatAppearance.MouseDownBackColor = Color.White;
            button49.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button49.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button49.ForeColor = Color.MidnightBlue;
            button49.Location = new Point(999, 4);
            button49.Name = "button49";
            button49.Size = new Size(67, 55);
            button49.TabIndex = 72;
            button49.Text = "-";
            button49.UseVisualStyleBackColor = false;
            button49.Click += button66_Click;
            button49.MouseClick += button71_MouseClick;
            button49.MouseLeave += button72_MouseLeave;
            button49.MouseHover += button71_MouseHover;
            // 
            // button51
            // 
            button51.BackColor = Color.White;
            button51.FlatAppearance.MouseDownBackColor = Color.White;
            button51.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button51.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button51.ForeColor = Color.MidnightBlue;
            button51.Location = new Point(643, 4);
            button51.Name = "button51";
            button51.Size = new Size(67, 55);
            button51.TabIndex = 70;
            button51.Text = ")";
            button51.UseVisualStyleBackColor = false;
            button51.Click += button51_Click;
            button51.MouseClick += button71_MouseClick;
            button51.MouseLeave += button72_MouseLeave;
            button51.MouseHover += button71_MouseHover;
            // 
            // button52
            // 
            button52.BackColor = Color.White;
            button52.FlatAppearance.MouseDownBackColor = Color.White;
            button52.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button52.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button52.ForeColor = Color.MidnightBlue;
            button52.Location = new Point(856, 4);
            button52.Name = "button52";
            button52.Size = new Size(67, 55);
            button52.TabIndex = 74;
            button52.Text = "/";
            button52.UseVisualStyleBackColor = false;
            button52.Click += button66_Click;
            button52.MouseClick += button71_MouseClick;
            button52.MouseLeave += button72_MouseLeave;
            button52.MouseHover += button71_MouseHover;
            // 
            // button60
            // 
            button60.BackColor = Color.White;
            button60.FlatAppearance.MouseDownBackColor = Color.White;
            button60.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button60.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button60.ForeColor = Color.MidnightBlue;
            button60.Location = new Point(1072, 238);
            button60.Name = "button60";
            button60.Size = new Size(67, 55);
            button60.TabIndex = 81;
            button60.Text = ".";
            button60.UseVisualStyleBackColor = false;
            button60.Click += button66_Click;
            button60.MouseClick += button71_MouseClick;
            button60.MouseLeave += button72_MouseLeave;
            button60.MouseHover += button71_MouseHover;
            // 
            // button61
            // 
            button61.BackColor = Color.White;
            button61.FlatAppearance.MouseDownBackColor = Color.White;
            button61.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button61.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button61.ForeColor = Color.MidnightBlue;
            button61.Location = new Point(359, 4);
            button61.Name = "button61";
            button61.Size = new Size(67, 55);
            button61.TabIndex = 80;
            button61.Text = ",";
            button61.UseVisualStyleBackColor = false;
            button61.Click += button66_Click;
            button61.MouseClick += button71_MouseClick;
            button61.MouseLeave += button72_MouseLeave;
            button61.MouseHover += button71_MouseHover;
            // 
            // button53
            // 
            button53.BackColor = Color.White;
            button53.FlatAppearance.MouseDownBackColor = Color.White;
            button53.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button53.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button53.ForeColor = Color.MidnightBlue;
            button53.Location = new Point(1072, 4);
            button53.Name = "button53";
            button53.Size = new Size(67, 55);
            button53.TabIndex = 91;
            button53.Text = "+";
            button53.UseVisualStyleBackColor = false;
            button53.Click += button53_Click;
            button53.MouseClick += button71_MouseClick;
            button53.MouseLeave += button72_MouseLeave;
            button53.MouseHover += button71_MouseHover;
            // 
            // button54
            // 
            button54.BackColor = Color.White;
            button54.FlatAppearance.MouseDownBackColor = Color.White;
            button54.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button54.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button54.ForeColor = Color.MidnightBlue;
            button54.Location = new Point(999, 238);
            button54.Name = "button54";
            button54.Size = new Size(67, 55);
            button54.TabIndex = 92;
            button54.Text = "=";
            button54.UseVisualStyleBackColor = false;
            button54.Click += button66_Click;
            button54.MouseClick += button71_MouseClick;
            button54.MouseLeave += button72_MouseLeave;
            button54.MouseHover += button71_MouseHover;
            // 
            // btnSpc
            // 
            btnSpc.BackColor = Color.White;
            btnSpc.FlatAppearance.MouseDownBackColor = Color.White;
            btnSpc.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnSpc.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSpc.ForeColor = Color.MidnightBlue;
            btnSpc.Location = new Point(149, 238);
            btnSpc.Name = "btnSpc";
            btnSpc.Size = new Size(660, 55);
            btnSpc.TabIndex = 94;
            btnSpc.Text = "Space";
            btnSpc.UseVisualStyleBackColor = false;
            btnSpc.Click += btnSpc_Click;
            btnSpc.MouseClick += button71_MouseClick;
            btnSpc.MouseLeave += button72_MouseLeave;
            btnSpc.MouseHover += button71_MouseHover;
            // 
            // BtnShift
            // 
            BtnShift.Appearance = Appearance.Button;
            BtnShift.BackColor = Color.Black;
            BtnShift.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtnShift.ForeColor = Color.White;
            BtnShift.Location = new Point(4, 120);
            BtnShift.Name = "BtnShift";
            BtnShift.Size = new Size(169, 55);
            BtnShift.TabIndex = 95;
            BtnShift.Text = "Shift";
            BtnShift.UseVisualStyleBackColor = false;
            BtnShift.CheckedChanged += BtnShift_CheckedChanged;
            BtnShift.MouseLeave += ChkCaps_MouseLeave;
            BtnShift.MouseHover += ChkCaps_MouseHover;
            // 
            // btnEnter2
            // 
            btnEnter2.BackColor = Color.Black;
            btnEnter2.FlatAppearance.MouseDownBackColor = Color.White;
            btnEnter2.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnEnter2.Font = new Font("Microsoft Sans Serif", 22F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnEnter2.ForeColor = Color.White;
            btnEnter2.Location = new Point(810, 120);
            btnEnter2.Name = "btnEnter2";
            btnEnter2.Size = new Size(114, 114);
            btnEnter2.TabIndex = 104;
            btnEnter2.Text = "Enter";
            btnEnter2.UseVisualStyleBackColor = false;
            btnEnter2.Click += btnEnter2_Click;
            btnEnter2.MouseClick += button71_MouseClick;
            btnEnter2.MouseLeave += btnEnter2_MouseLeave;
            btnEnter2.MouseHover += button71_MouseHover;
            // 
            // BtnBkSpc
            // 
            BtnBkSpc.BackColor = Color.Black;
            BtnBkSpc.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            BtnBkSpc.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            BtnBkSpc.ForeColor = Color.White;
            BtnBkSpc.Location = new Point(714, 4);
            BtnBkSpc.Name = "BtnBkSpc";
            BtnBkSpc.Size = new Size(140, 55);
            BtnBkSpc.TabIndex = 106;
            BtnBkSpc.Text = "Backspace";
            BtnBkSpc.UseVisualStyleBackColor = false;
            BtnBkSpc.Click += BtnBkSpc_Click;
            BtnBkSpc.MouseClick += button71_MouseClick;
            BtnBkSpc.MouseLeave += btnTab_MouseLeave;
            // 
            // BtnDelete
            // 
            BtnDelete.BackColor = Color.Black;
            BtnDelete.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            BtnDelete.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            BtnDelete.ForeColor = Color.White;
            BtnDelete.Location = new Point(4, 238);
            BtnDelete.Name = "BtnDelete";
            BtnDelete.Size = new Size(141, 55);
            BtnDelete.TabIndex = 107;
            BtnDelete.Text = "Delete";
            BtnDelete.TextAlign = ContentAlignment.MiddleLeft;
            BtnDelete.UseVisualStyleBackColor = false;
            BtnDelete.Click += BtnDelete_Click;
            BtnDelete.MouseClick += button71_MouseClick;
            BtnDelete.MouseLeave += btnTab_MouseLeave;
            // 
            // btnDown
            // 
            btnDown.BackColor = Color.Black;
            btnDown.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnDown.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDown.ForeColor = Color.White;
            btnDown.Location = new Point(289, 4);
            btnDown.Name = "btnDown";
            btnDown.Size = new Size(67, 55);
            btnDown.TabIndex = 111;
            btnDown.Text = "↓";
            btnDown.UseVisualStyleBackColor = false;
            btnDown.Click += btnDown_Click;
            btnDown.MouseClick += button71_MouseClick;
            btnDown.MouseLeave += btnTab_MouseLeave;
            // 
            // btnUp
            // 
            btnUp.BackColor = Color.Black;
            btnUp.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnUp.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnUp.ForeColor = Color.White;
            btnUp.Location = new Point(219, 4);
            btnUp.Name = "btnUp";
            btnUp.Size = new Size(67, 55);
            btnUp.TabIndex = 110;
            btnUp.Text = "↑";
            btnUp.UseVisualStyleBackColor = false;
            btnUp.Click += btnUp_Click;
            btnUp.MouseClick += button71_MouseClick;
            btnUp.MouseLeave += btnTab_MouseLeave;
            // 
            // btnLeft
            // 
            btnLeft.BackColor = Color.Black;
            btnLeft.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnLeft.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLeft.ForeColor = Color.White;
            btnLeft.Location = new Point(149, 4);
            btnLeft.Name = "btnLeft";
            btnLeft.Size = new Size(67, 55);
            btnLeft.TabIndex = 109;
            btnLeft.Text = "←";
            btnLeft.UseVisualStyleBackColor = false;
            btnLeft.Click += btnLeft_Click;
            btnLeft.MouseClick += button71_MouseClick;
            btnLeft.MouseLeave += btnTab_MouseLeave;
            // 
            // btnRight
            // 
            btnRight.BackColor = Color.Black;
            btnRight.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnRight.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRight.ForeColor = Color.White;
            btnRight.Location = new Point(77, 4);
            btnRight.Name = "btnRight";
            btnRight.Size = new Size(68, 55);
            btnRight.TabIndex = 108;
            btnRight.Text = "→";
            btnRight.UseVisualStyleBackColor = false;
            btnRight.Click += btnRight_Click;
            btnRight.MouseClick += button71_MouseClick;
            btnRight.MouseLeave += btnTab_MouseLeave;
            // 
            // btnTab
            // 
            btnTab.BackColor = Color.Black;
            btnTab.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            btnTab.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            btnTab.ForeColor = Color.White;
            btnTab.Location = new Point(4, 4);
            btnTab.Name = "btnTab";
            btnTab.Size = new Size(69, 55);
            btnTab.TabIndex = 112;
            btnTab.Text = "Tab";
            btnTab.TextAlign = ContentAlignment.MiddleLeft;
            btnTab.UseVisualStyleBackColor = false;
            btnTab.Click += btnTab_Click;
            btnTab.MouseClick += button71_MouseClick;
            btnTab.MouseLeave += btnTab_MouseLeave;
            // 
            // BtnControl
            // 
            BtnControl.Appearance = Appearance.Button;
            BtnControl.BackColor = Color.Black;
            BtnControl.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtnControl.ForeColor = Color.White;
            BtnControl.Location = new Point(4, 179);
            BtnControl.Name = "BtnControl";
            BtnControl.Size = new Size(189, 55);
            BtnControl.TabIndex = 113;
            BtnControl.Text = "Ctrl";
            BtnControl.UseVisualStyleBackColor = false;
            BtnControl.CheckedChanged += BtnControl_CheckedChanged;
            BtnControl.MouseLeave += ChkCaps_MouseLeave;
            BtnControl.MouseHover += ChkCaps_MouseHover;
            // 
            // button11
            // 
            button11.BackColor = Color.Black;
            button11.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button11.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button11.ForeColor = Color.White;
            button11.Location = new Point(690, 179);
            button11.Name = "button11";
            button11.Size = new Size(118, 55);
            button11.TabIndex = 114;
            button11.Text = "123";
            button11.UseVisualStyleBackColor = false;
            button11.Click += button11_Click;
            // 
            // button12
            // 
            button12.BackColor = Color.Black;
            button12.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button12.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button12.ForeColor = Color.White;
            button12.Location = new Point(810, 238);
            button12.Name = "button12";
            button12.Size = new Size(114, 55);
            button12.TabIndex = 115;
            button12.Text = "=\\<";
            button12.UseVisualStyleBackColor = false;
            button12.Click += button12_Click;
            // 
            // button13
            // 
            button13.BackColor = Color.White;
            button13.FlatAppearance.MouseDownBackColor = Color.White;
            button13.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
            button13.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button13.ForeColor = Color.MidnightBlue;
            button13.Location = new Point(856, 62);
            button13.Name = "button13";
            button13.Size = new Size(67, 55);
            button13.TabIndex = 126;
            button13.Text = "%";
            button13.UseVisualStyleBackColor = false;
            button13.Click += button13_Click;
            button13.MouseClick += button71_MouseClick;
            button13.MouseLeave += button72_MouseLeave;
            // 
            // KeyBoard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientInactiveCaption;
            ClientSize = new Size(1143, 298);
            Controls.Add(button13);
            Controls.Add(button12);
            Controls.Add(button11);
            Controls.Add(BtnControl);
            Controls.Add(btnTab);
            Controls.Add(btnDown);
            Controls.Add(btnUp);
            Controls.Add(btnLeft);
            Controls.Add(btnRight);
            Controls.Add(BtnDelete);
            Controls.Add(BtnBkSpc);
            Controls.Add(btnEnter2);
            Controls.Add(BtnShift);
            Controls.Add(btnSpc);
            Controls.Add(button54);
            Controls.Add(button53);
            Controls.Add(button60);
            Controls.Add(button61);
            Controls.Add(button52);
            Controls.Add(button49);
            Controls.Add(button51);
            Controls.Add(button47);
            Controls.Add(button46);
            Controls.Add(button31);
            Controls.Add(button33);
            Controls.Add(btnCaps);
            Controls.Add(button__M);
            Controls.Add(button__N);
            Controls.Add(button__B);
            Controls.Add(button__V);
            Controls.Add(button__C);
            Controls.Add(button__X);
            Controls.Add(button__Z);
            Controls.Add(button__L);
            Controls.Add(button__K);
            Controls.Add(button__J);
            Controls.Add(button__H);
            Controls.Add(button__G);
            Controls.Add(button__F);
            Controls.Add(button__D);
            Controls.Add(button__S);
            Controls.Add(button__A);
            Controls.Add(button__P);
            Controls.Add(button__O);
            Controls.Add(button__I);
            Controls.Add(button__U);
            Controls.Add(button__Y);
            Controls.Add(button__T);
            Controls.Add(button__R);
            Controls.Add(button__E);
            Controls.Add(button__w);
            Controls.Add(button__Q);
            Controls.Add(button10);
            Controls.Add(button9);
            Controls.Add(button8);
            Controls.Add(button7);
            Controls.Add(button6);
            Controls.Add(button5);
            Controls.Add(button4);
            Controls.Add(button3);
            Controls.Add(button2);
            Controls.Add(button1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "KeyBoard";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "KeyBoard";
            ResumeLayout(false);
        }
    }
}
