/*
 * A numeric on-screen keypad window that types into whichever window has focus. Each button's
 * Click handler calls SendKeys, sending either the button's own caption or a fixed key code. The
 * window is created with no-activate and topmost extended styles, so clicking a key leaves focus
 * with the target window. MouseClick handlers turn a button green, and MouseLeave handlers restore
 * its base color. The ABC button starts VKeyboard.exe elevated from the startup folder; if that
 * works, it kills every process named NKeyboard.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace NKeyboard
{
public class NKeyboard : Form
{
    // WS_EX_NOACTIVATE: prevents the window from stealing focus when clicked.
    // WS_EX_TOPMOST: keeps the keyboard always on top.
    private const uint WS_EX_NOACTIVATE = 0x08000000;
    private const uint WS_EX_TOPMOST = 0x00000008;
    private Button btnEnter2;

    private Button btnSpc;

    private Button button54;

    private Button button53;

    private Button button60;

    private Button button52;

    private Button button49;

    private Button button46;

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

    private Button button51;

    private Button button47;

    private Button button33;

    private Button btnDown;

    private Button btnUp;

    private Button btnLeft;

    private Button btnRight;

    private Button BtnBkSpc;

    private Button button66;

    private Button button31;

    private Button button34;

    private Button button41;

    private Button button11;

    private Button button12;

    private IContainer components;

    public NKeyboard()
    {
        InitializeComponent();
        // Runs after InitializeComponent so Size is known. The form sits at the bottom of the
        // working area, 400 pixels in from the right: with a working area of 1920x1040 and a form
        // 460x410, the left edge lands at 1920-(460+400)=1060 and the top at 630.
        var workingArea = Screen.GetWorkingArea(this);
        Location = new Point(workingArea.Right - (Size.Width + 400), workingArea.Bottom - Size.Height);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // ExStyle is an int, so the combined uint flags are cast. Both values fit in a
            // positive int.
            cp.ExStyle |= (int)(WS_EX_NOACTIVATE | WS_EX_TOPMOST);
            return cp;
        }
    }

    private void button7_Click(object sender, EventArgs e)
    {
        // Shared by the digits and by '.', '=', '-', '*', '/' and '₹'. These captions are sent as
        // written, because none of them is a SendKeys control character.
        var button = (Button)sender;
        SendKeys.Send(button.Text);
    }

    private void btnEnter1_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{ENTER}");
    }

    private void btnSpc_Click(object sender, EventArgs e)
    {
        SendKeys.Send(" ");
    }

    private void BtnBkSpc_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{BKSP}");
    }

    private void BtnDelete_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{DEL}");
    }

    private void btnRight_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{RIGHT}");
    }

    private void btnLeft_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{LEFT}");
    }

    private void btnUp_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{UP}");
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{DOWN}");
    }

    private void button47_Click(object sender, EventArgs e)
    {
        // SendKeys treats a bare '(' as the start of a group, so the character is wrapped in
        // braces to send it literally.
        SendKeys.Send("{(}");
    }

    private void button51_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{)}");
    }

    private void button53_Click(object sender, EventArgs e)
    {
        // A bare '+' would mean Shift in SendKeys.
        SendKeys.Send("{+}");
    }

    private void button31_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{&}");
    }

    private void button41_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{#}");
    }

    private void button33_Click(object sender, EventArgs e)
    {
        // A bare '%' would mean Alt in SendKeys.
        SendKeys.Send("{%}");
    }

    private void button34_Click(object sender, EventArgs e)
    {
        SendKeys.Send("{$}");
    }

    private void button12_Click(object sender, EventArgs e)
    {
        // StopOSK runs only if the elevated launch produced a process with an id. A failed launch
        // leaves this keypad open.
        if (HasStarted(StartOSK())) StopOSK();
    }

    private static bool HasStarted(Process process)
    {
        try
        {
            // Id throws InvalidOperationException when the Process object never started, for
            // example after Start threw.
            return process.Id != 0;
        }
        catch (InvalidOperationException)
        {
            return false;
        }
    }

    private void button71_MouseClick(object sender, MouseEventArgs e)
    {
        var button = (Button)sender;
        // The green stays until the mouse leaves the button.
        button.BackColor = Color.LawnGreen;
    }

    private void button66_MouseLeave(object sender, EventArgs e)
    {
        var button = (Button)sender;
        // Restores the white-background keys. The black arrow and Backspace keys use the next
        // handler instead.
        button.BackColor = Color.White;
    }

    private void BtnBkSpc_MouseLeave(object sender, EventArgs e)
    {
        var button = (Button)sender;
        button.BackColor = Color.Black;
    }

    // Starts the full on-screen keyboard elevated.
    public static Process StartOSK()
    {
        var startupPath = Application.StartupPath;
        var process = new Process();
        try
        {
            // UseShellExecute is required for Verb="runas" (UAC elevation prompt).
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.WorkingDirectory = startupPath;
            // Expects VKeyboard.exe to sit beside this executable.
            process.StartInfo.FileName = startupPath + "\\VKeyboard.exe";
            process.StartInfo.Verb = "runas";
            process.Start();
        }
        catch (Exception ex)
        {
            // Errors, such as a Win32Exception when the UAC prompt is declined, are shown to the
            // user, and the unstarted Process is still returned.
            MessageBox.Show(ex.Message);
        }

        return process;
    }

    // Kills any running numeric keyboard.
    public static bool StopOSK()
    {
        var startupPath = Application.StartupPath;
        var killed = false;
        try
        {
            // Matches by process name only, so it kills all instances, including the current one
            // when it runs under that name.
            foreach (var process in Process.GetProcessesByName("NKeyboard"))
            {
                process.Kill();
                process.Dispose();
                killed = true;
            }
        }
        catch (Exception ex)
        {
            // An exception also yields true, after its message is shown.
            killed = true;
            MessageBox.Show(ex.Message);
        }

        return killed;
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, not from the finalizer path.
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and positions 32 buttons between SuspendLayout and ResumeLayout. Each button's Click
    /// is wired to the key it sends, MouseClick to the green highlight, and MouseLeave to the
    /// handler matching its base color. The '&amp;' button disables UseMnemonic so its caption
    /// shows the ampersand.
    /// </summary>
    private void InitializeComponent()
    {
        btnEnter2 = new Button();
        btnSpc = new Button();
        button54 = new Button();
        button53 = new Button();
        button60 = new Button();
        button52 = new Button();
        button49 = new Button();
        button46 = new Button();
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
        button51 = new Button();
        button47 = new Button();
        button33 = new Button();
        btnDown = new Button();
        btnUp = new Button();
        btnLeft = new Button();
        btnRight = new Button();
        BtnBkSpc = new Button();
        button66 = new Button();
        button31 = new Button();
        button34 = new Button();
        button41 = new Button();
        button11 = new Button();
        button12 = new Button();
        SuspendLayout();
        // 
        // btnEnter2
        // 
        btnEnter2.BackColor = Color.White;
        btnEnter2.FlatAppearance.MouseDownBackColor = Color.White;
        btnEnter2.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnEnter2.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnEnter2.ForeColor = Color.MidnightBlue;
        btnEnter2.Location = new Point(223, 190);
        btnEnter2.Name = "btnEnter2";
        btnEnter2.Size = new Size(68, 177);
        btnEnter2.TabIndex = 122;
        btnEnter2.Text = "Enter";
        btnEnter2.UseVisualStyleBackColor = false;
        btnEnter2.Click += btnEnter1_Click;
        btnEnter2.MouseClick += button71_MouseClick;
        btnEnter2.MouseLeave += button66_MouseLeave;
        // 
        // btnSpc
        // 
        btnSpc.BackColor = Color.White;
        btnSpc.FlatAppearance.MouseDownBackColor = Color.White;
        btnSpc.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnSpc.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnSpc.ForeColor = Color.MidnightBlue;
        btnSpc.Location = new Point(6, 310);
        btnSpc.Name = "btnSpc";
        btnSpc.Size = new Size(139, 55);
        btnSpc.TabIndex = 121;
        btnSpc.Text = "Space";
        btnSpc.UseVisualStyleBackColor = false;
        btnSpc.Click += btnSpc_Click;
        btnSpc.MouseClick += button71_MouseClick;
        btnSpc.MouseLeave += button66_MouseLeave;
        // 
        // button54
        // 
        button54.BackColor = Color.White;
        button54.FlatAppearance.MouseDownBackColor = Color.White;
        button54.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button54.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button54.ForeColor = Color.MidnightBlue;
        button54.Location = new Point(223, 68);
        button54.Name = "button54";
        button54.Size = new Size(67, 55);
        button54.TabIndex = 120;
        button54.Text = "=";
        button54.UseVisualStyleBackColor = false;
        button54.Click += button7_Click;
        button54.MouseClick += button71_MouseClick;
        button54.MouseLeave += button66_MouseLeave;
        // 
        // button53
        // 
        button53.BackColor = Color.White;
        button53.FlatAppearance.MouseDownBackColor = Color.White;
        button53.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button53.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button53.ForeColor = Color.MidnightBlue;
        button53.Location = new Point(224, 7);
        button53.Name = "button53";
        button53.Size = new Size(67, 55);
        button53.TabIndex = 119;
        button53.Text = "+";
        button53.UseVisualStyleBackColor = false;
        button53.Click += button53_Click;
        button53.MouseClick += button71_MouseClick;
        button53.MouseLeave += button66_MouseLeave;
        // 
        // button60
        // 
        button60.BackColor = Color.White;
        button60.FlatAppearance.MouseDownBackColor = Color.White;
        button60.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button60.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button60.ForeColor = Color.MidnightBlue;
        button60.Location = new Point(79, 251);
        button60.Name = "button60";
        button60.Size = new Size(67, 55);
        button60.TabIndex = 118;
        button60.Text = ".";
        button60.UseVisualStyleBackColor = false;
        button60.Click += button7_Click;
        button60.MouseClick += button71_MouseClick;
        button60.MouseLeave += button66_MouseLeave;
        // 
        // button52
        // 
        button52.BackColor = Color.White;
        button52.FlatAppearance.MouseDownBackColor = Color.White;
        button52.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button52.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button52.ForeColor = Color.MidnightBlue;
        button52.Location = new Point(6, 7);
        button52.Name = "button52";
        button52.Size = new Size(67, 55);
        button52.TabIndex = 117;
        button52.Text = "/";
        button52.UseVisualStyleBackColor = false;
        button52.Click += button7_Click;
        button52.MouseClick += button71_MouseClick;
        button52.MouseLeave += button66_MouseLeave;
        // 
        // button49
        // 
        button49.BackColor = Color.White;
        button49.FlatAppearance.MouseDownBackColor = Color.White;
        button49.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button49.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button49.ForeColor = Color.MidnightBlue;
        button49.Location = new Point(151, 7);
        button49.Name = "button49";
        button49.Size = new Size(67, 55);
        button49.TabIndex = 116;
        button49.Text = "-";
        button49.UseVisualStyleBackColor = false;
        button49.Click += button7_Click;
        button49.MouseClick += button71_MouseClick;
        button49.MouseLeave += button66_MouseLeave;
        // 
        // button46
        // 
        button46.BackColor = Color.White;
        button46.FlatAppearance.MouseDownBackColor = Color.White;
        button46.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button46.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button46.ForeColor = Color.MidnightBlue;
        button46.Location = new Point(78, 7);
        button46.Name = "button46";
        button46.Size = new Size(67, 55);
        button46.TabIndex = 115;
        button46.Text = "*";
        button46.UseVisualStyleBackColor = false;
        button46.Click += button7_Click;
        button46.MouseClick += button71_MouseClick;
        button46.MouseLeave += button66_MouseLeave;
        // 
        // button10
        // 
        button10.BackColor = Color.White;
        button10.FlatAppearance.MouseDownBackColor = Color.White;
        button10.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button10.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button10.ForeColor = Color.MidnightBlue;
        button10.Location = new Point(6, 251);
        button10.Name = "button10";
        button10.Size = new Size(67, 55);
        button10.TabIndex = 114;
        button10.Text = "0";
        button10.UseVisualStyleBackColor = false;
        button10.Click += button7_Click;
        button10.MouseClick += button71_MouseClick;
        button10.MouseLeave += button66_MouseLeave;
        // 
        // button9
        // 
        button9.BackColor = Color.White;
        button9.FlatAppearance.MouseDownBackColor = Color.White;
        button9.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button9.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button9.ForeColor = Color.MidnightBlue;
        button9.Location = new Point(151, 68);
        button9.Name = "button9";
        button9.Size = new Size(67, 55);
        button9.TabIndex = 113;
        button9.Text = "9";
        button9.UseVisualStyleBackColor = false;
        button9.Click += button7_Click;
        button9.MouseClick += button71_MouseClick;
        button9.MouseLeave += button66_MouseLeave;
        // 
        // button8
        // 
        button8.BackColor = Color.White;
        button8.FlatAppearance.MouseDownBackColor = Color.White;
        button8.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button8.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button8.ForeColor = Color.MidnightBlue;
        button8.Location = new Point(79, 68);
        button8.Name = "button8";
        button8.Size = new Size(67, 55);
        button8.TabIndex = 112;
        button8.Text = "8";
        button8.UseVisualStyleBackColor = false;
        button8.Click += button7_Click;
        button8.MouseClick += button71_MouseClick;
        button8.MouseLeave += button66_MouseLeave;
        // 
        // button7
        // 
        button7.BackColor = Color.White;
        button7.FlatAppearance.MouseDownBackColor = Color.White;
        button7.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button7.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button7.ForeColor = Color.MidnightBlue;
        button7.Location = new Point(6, 68);
        button7.Name = "button7";
        button7.Size = new Size(67, 55);
        button7.TabIndex = 111;
        button7.Text = "7";
        button7.UseVisualStyleBackColor = false;
        button7.Click += button7_Click;
        button7.MouseClick += button71_MouseClick;
        button7.MouseLeave += button66_MouseLeave;
        // 
        // button6
        // 
        button6.BackColor = Color.White;
        button6.FlatAppearance.MouseDownBackColor = Color.White;
        button6.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button6.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button6.ForeColor = Color.MidnightBlue;
        button6.Location = new Point(150, 129);
        button6.Name = "button6";
        button6.Size = new Size(67, 55);
        button6.TabIndex = 110;
        button6.Text = "6";
        button6.UseVisualStyleBackColor = false;
        button6.Click += button7_Click;
        button6.MouseClick += button71_MouseClick;
        button6.MouseLeave += button66_MouseLeave;
        // 
        // button5
        // 
        button5.BackColor = Color.White;
        button5.FlatAppearance.MouseDownBackColor = Color.White;
        button5.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button5.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button5.ForeColor = Color.MidnightBlue;
        button5.Location = new Point(78, 129);
        button5.Name = "button5";
        button5.Size = new Size(67, 55);
        button5.TabIndex = 109;
        button5.Text = "5";
        button5.UseVisualStyleBackColor = false;
        button5.Click += button7_Click;
        button5.MouseClick += button71_MouseClick;
        button5.MouseLeave += button66_MouseLeave;
        // 
        // button4
        // 
        button4.BackColor = Color.White;
        button4.FlatAppearance.MouseDownBackColor = Color.White;
        button4.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button4.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button4.ForeColor = Color.MidnightBlue;
        button4.Location = new Point(6, 129);
        button4.Name = "button4";
        button4.Size = new Size(67, 55);
        button4.TabIndex = 108;
        button4.Text = "4";
        button4.UseVisualStyleBackColor = false;
        button4.Click += button7_Click;
        button4.MouseClick += button71_MouseClick;
        button4.MouseLeave += button66_MouseLeave;
        // 
        // button3
        // 
        button3.BackColor = Color.White;
        button3.FlatAppearance.MouseDownBackColor = Color.White;
        button3.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button3.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button3.ForeColor = Color.MidnightBlue;
        button3.Location = new Point(150, 190);
        button3.Name = "button3";
        button3.Size = new Size(67, 55);
        button3.TabIndex = 107;
        button3.Text = "3";
        button3.UseVisualStyleBackColor = false;
        button3.Click += button7_Click;
        button3.MouseClick += button71_MouseClick;
        button3.MouseLeave += button66_MouseLeave;
        // 
        // button2
        // 
        button2.BackColor = Color.White;
        button2.FlatAppearance.MouseDownBackColor = Color.White;
        button2.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button2.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button2.ForeColor = Color.MidnightBlue;
        button2.Location = new Point(78, 190);
        button2.Name = "button2";
        button2.Size = new Size(67, 55);
        button2.TabIndex = 106;
        button2.Text = "2";
        button2.UseVisualStyleBackColor = false;
        button2.Click += button7_Click;
        button2.MouseClick += button71_MouseClick;
        button2.MouseLeave += button66_MouseLeave;
        // 
        // button1
        // 
        button1.BackColor = Color.White;
        button1.FlatAppearance.MouseDownBackColor = Color.White;
        button1.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button1.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button1.ForeColor = Color.MidnightBlue;
        button1.Location = new Point(6, 190);
        button1.Name = "button1";
        button1.Size = new Size(67, 55);
        button1.TabIndex = 105;
        button1.Text = "1";
        button1.UseVisualStyleBackColor = false;
        button1.Click += button7_Click;
        button1.MouseClick += button71_MouseClick;
        button1.MouseLeave += button66_MouseLeave;
        // 
        // button51
        // 
        button51.BackColor = Color.White;
        button51.FlatAppearance.MouseDownBackColor = Color.White;
        button51.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button51.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button51.ForeColor = Color.MidnightBlue;
        button51.Location = new Point(369, 7);
        button51.Name = "button51";
        button51.Size = new Size(67, 55);
        button51.TabIndex = 124;
        button51.Text = ")";
        button51.UseVisualStyleBackColor = false;
        button51.Click += button51_Click;
        button51.MouseClick += button71_MouseClick;
        button51.MouseLeave += button66_MouseLeave;
        // 
        // button47
        // 
        button47.BackColor = Color.White;
        button47.FlatAppearance.MouseDownBackColor = Color.White;
        button47.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button47.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button47.ForeColor = Color.MidnightBlue;
        button47.Location = new Point(297, 7);
        button47.Name = "button47";
        button47.Size = new Size(67, 55);
        button47.TabIndex = 123;
        button47.Text = "(";
        button47.UseVisualStyleBackColor = false;
        button47.Click += button47_Click;
        button47.MouseClick += button71_MouseClick;
        button47.MouseLeave += button66_MouseLeave;
        // 
        // button33
        // 
        button33.BackColor = Color.White;
        button33.FlatAppearance.MouseDownBackColor = Color.White;
        button33.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button33.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button33.ForeColor = Color.MidnightBlue;
        button33.Location = new Point(369, 129);
        button33.Name = "button33";
        button33.Size = new Size(67, 55);
        button33.TabIndex = 125;
        button33.Text = "%";
        button33.UseVisualStyleBackColor = false;
        button33.Click += button33_Click;
        button33.MouseClick += button71_MouseClick;
        button33.MouseLeave += button66_MouseLeave;
        // 
        // btnDown
        // 
        btnDown.BackColor = Color.Black;
        btnDown.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnDown.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnDown.ForeColor = Color.White;
        btnDown.Location = new Point(297, 310);
        btnDown.Name = "btnDown";
        btnDown.Size = new Size(67, 55);
        btnDown.TabIndex = 131;
        btnDown.Text = "↓";
        btnDown.UseVisualStyleBackColor = false;
        btnDown.Click += btnDown_Click;
        btnDown.MouseClick += button71_MouseClick;
        btnDown.MouseLeave += BtnBkSpc_MouseLeave;
        // 
        // btnUp
        // 
        btnUp.BackColor = Color.Black;
        btnUp.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnUp.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnUp.ForeColor = Color.White;
        btnUp.Location = new Point(369, 310);
        btnUp.Name = "btnUp";
        btnUp.Size = new Size(67, 55);
        btnUp.TabIndex = 130;
        btnUp.Text = "↑";
        btnUp.UseVisualStyleBackColor = false;
        btnUp.Click += btnUp_Click;
        btnUp.MouseClick += button71_MouseClick;
        btnUp.MouseLeave += BtnBkSpc_MouseLeave;
        // 
        // btnLeft
        // 
        btnLeft.BackColor = Color.Black;
        btnLeft.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnLeft.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnLeft.ForeColor = Color.White;
        btnLeft.Location = new Point(297, 251);
        btnLeft.Name = "btnLeft";
        btnLeft.Size = new Size(67, 55);
        btnLeft.TabIndex = 129;
        btnLeft.Text = "←";
        btnLeft.UseVisualStyleBackColor = false;
        btnLeft.Click += btnLeft_Click;
        btnLeft.MouseClick += button71_MouseClick;
        btnLeft.MouseLeave += BtnBkSpc_MouseLeave;
        // 
        // btnRight
        // 
        btnRight.BackColor = Color.Black;
        btnRight.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        btnRight.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnRight.ForeColor = Color.White;
        btnRight.Location = new Point(369, 251);
        btnRight.Name = "btnRight";
        btnRight.Size = new Size(67, 55);
        btnRight.TabIndex = 128;
        btnRight.Text = "→";
        btnRight.UseVisualStyleBackColor = false;
        btnRight.Click += btnRight_Click;
        btnRight.MouseClick += button71_MouseClick;
        btnRight.MouseLeave += BtnBkSpc_MouseLeave;
        // 
        // BtnBkSpc
        // 
        BtnBkSpc.BackColor = Color.Black;
        BtnBkSpc.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        BtnBkSpc.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
        BtnBkSpc.ForeColor = Color.White;
        BtnBkSpc.Location = new Point(297, 189);
        BtnBkSpc.Name = "BtnBkSpc";
        BtnBkSpc.Size = new Size(139, 55);
        BtnBkSpc.TabIndex = 126;
        BtnBkSpc.Text = "Backspace";
        BtnBkSpc.UseVisualStyleBackColor = false;
        BtnBkSpc.Click += BtnBkSpc_Click;
        BtnBkSpc.MouseClick += button71_MouseClick;
        BtnBkSpc.MouseLeave += BtnBkSpc_MouseLeave;
        // 
        // button66
        // 
        button66.BackColor = Color.White;
        button66.FlatAppearance.MouseDownBackColor = Color.White;
        button66.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button66.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button66.ForeColor = Color.MidnightBlue;
        button66.Location = new Point(369, 68);
        button66.Name = "button66";
        button66.Size = new Size(67, 55);
        button66.TabIndex = 135;
        button66.Text = "₹";
        button66.UseVisualStyleBackColor = false;
        button66.Click += button7_Click;
        button66.MouseClick += button71_MouseClick;
        button66.MouseLeave += button66_MouseLeave;
        // 
        // button31
        // 
        button31.BackColor = Color.White;
        button31.FlatAppearance.MouseDownBackColor = Color.White;
        button31.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button31.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button31.ForeColor = Color.MidnightBlue;
        button31.Location = new Point(223, 127);
        button31.Name = "button31";
        button31.Size = new Size(67, 55);
        button31.TabIndex = 134;
        button31.Text = "&";
        button31.UseMnemonic = false;
        button31.UseVisualStyleBackColor = false;
        button31.Click += button31_Click;
        button31.MouseClick += button71_MouseClick;
        button31.MouseLeave += button66_MouseLeave;
        // 
        // button34
        // 
        button34.BackColor = Color.White;
        button34.FlatAppearance.MouseDownBackColor = Color.White;
        button34.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button34.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button34.ForeColor = Color.MidnightBlue;
        button34.Location = new Point(297, 68);
        button34.Name = "button34";
        button34.Size = new Size(67, 55);
        button34.TabIndex = 133;
        button34.Text = "$";
        button34.UseVisualStyleBackColor = false;
        button34.Click += button34_Click;
        button34.MouseClick += button71_MouseClick;
        button34.MouseLeave += button66_MouseLeave;
        // 
        // button41
        // 
        button41.BackColor = Color.White;
        button41.FlatAppearance.MouseDownBackColor = Color.White;
        button41.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button41.Font = new Font("Microsoft Sans Serif", 24.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button41.ForeColor = Color.MidnightBlue;
        button41.Location = new Point(297, 127);
        button41.Name = "button41";
        button41.Size = new Size(67, 55);
        button41.TabIndex = 132;
        button41.Text = "#";
        button41.UseVisualStyleBackColor = false;
        button41.Click += button41_Click;
        button41.MouseClick += button71_MouseClick;
        button41.MouseLeave += button66_MouseLeave;
        // 
        // button11
        // 
        button11.BackColor = Color.White;
        button11.FlatAppearance.MouseDownBackColor = Color.White;
        button11.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button11.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button11.ForeColor = Color.MidnightBlue;
        button11.Location = new Point(152, 251);
        button11.Name = "button11";
        button11.Size = new Size(67, 55);
        button11.TabIndex = 136;
        button11.Text = "Del";
        button11.UseVisualStyleBackColor = false;
        button11.Click += BtnDelete_Click;
        button11.MouseClick += button71_MouseClick;
        button11.MouseLeave += button66_MouseLeave;
        // 
        // button12
        // 
        button12.BackColor = Color.White;
        button12.FlatAppearance.MouseDownBackColor = Color.White;
        button12.FlatAppearance.MouseOverBackColor = Color.LawnGreen;
        button12.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button12.ForeColor = Color.MidnightBlue;
        button12.Location = new Point(152, 310);
        button12.Name = "button12";
        button12.Size = new Size(67, 55);
        button12.TabIndex = 137;
        button12.Text = "ABC";
        button12.UseVisualStyleBackColor = false;
        button12.Click += button12_Click;
        button12.MouseClick += button71_MouseClick;
        button12.MouseLeave += button66_MouseLeave;
        // 
        // NKeyboard
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(443, 373);
        Controls.Add(button12);
        Controls.Add(button11);
        Controls.Add(button66);
        Controls.Add(button31);
        Controls.Add(button34);
        Controls.Add(button41);
        Controls.Add(btnDown);
        Controls.Add(btnUp);
        Controls.Add(btnLeft);
        Controls.Add(btnRight);
        Controls.Add(BtnBkSpc);
        Controls.Add(button33);
        Controls.Add(button51);
        Controls.Add(button47);
        Controls.Add(btnEnter2);
        Controls.Add(btnSpc);
        Controls.Add(button54);
        Controls.Add(button53);
        Controls.Add(button60);
        Controls.Add(button52);
        Controls.Add(button49);
        Controls.Add(button46);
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
        Name = "NKeyboard";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Text = "Keyboard";
        ResumeLayout(false);
    }
}
}
