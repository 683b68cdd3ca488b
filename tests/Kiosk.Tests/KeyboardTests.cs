/*
 * Drives the on-screen keyboard forms through reflection, without a real mouse. Field reads a
 * private instance field, and Press calls a button's protected OnClick and then pumps messages.
 * Typed shows a separate form with a text box, waits until that box has the focus, runs the key
 * presses and returns whatever text arrived. The keys must type into whichever box has the focus,
 * even one in another window.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>Presses on-screen keys (their own Click handlers) while a text box of another window has the focus.</summary>
public class KeyboardTests
{
    static T Field<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static void Press(object form, string key)
    {
        var button = Field<Control>(form, key);
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        // Twenty rounds of pumping with 10 ms sleeps give the keystroke about 200 ms to land
        // before the next press or before the text is read.
        for (var i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    static string Typed(Form keyboard, Action<Form> keys)
    {
        using (var target = new Form())
        {
            var box = new TextBox();
            target.Controls.Add(box);
            target.Show();
            // Runs at least 20 rounds and at most 100, stopping early only once the box has the
            // focus.
            for (var i = 0; i < 100 && (i < 20 || !box.Focused); i++)
            {
                target.Activate();
                box.Focus();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            keys(keyboard);
            return box.Text;
        }
    }

    [Fact]
    public void NumericKeypadTypesIntoTheFocusedBox()
    {
        var keypad = new NKeyboard.NKeyboard();
        // Pressing 7, 8, backspace and 9 leaves "79".
        Assert.Equal("79", Typed(keypad, k => { Press(k, "button7"); Press(k, "button8"); Press(k, "BtnBkSpc"); Press(k, "button9"); }));
    }

    [Fact]
    public void KeypadAbcStartsTheFullKeyboard()
    {
        using (var keyboard = NKeyboard.NKeyboard.StartOSK())
        {
            // The process must still be alive after 3 s. It is killed afterwards so it cannot
            // outlive the test.
            System.Threading.Thread.Sleep(3000);
            var running = !keyboard.HasExited;
            if (running) keyboard.Kill();
            Assert.True(running);
        }
    }

    [Fact]
    public void KeyboardFollowsCapsAndOneShotShift()
    {
        var keyboard = new VKeyboard.KeyBoard();
        var typed = Typed(keyboard, k =>
        {
            Press(k, "button__Q");
            Field<CheckBox>(k, "btnCaps").Checked = true;
            Press(k, "button__w");
            Field<CheckBox>(k, "btnCaps").Checked = false;
            Field<CheckBox>(k, "BtnShift").Checked = true;
            Press(k, "button__E");
            Press(k, "button__R");
        });
        // Q with caps off gives "q", w with caps on gives "W", and shift capitalises only the next
        // key, so E is upper case and R is lower.
        Assert.Equal("qWEr", typed);
        // Once shift has been used, the key captions go back to lower case.
        Assert.Equal("r", Field<Button>(keyboard, "button__R").Text);
    }
}
