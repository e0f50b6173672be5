/*
 * Edits one shortcut binding: Init loads a ShortcutCommand into the Ctrl, Shift and Alt checkboxes
 * and the key text box and applies theme colors; key presses in the text box then replace that
 * combination; GetShortcutItem reads the current state back as a new ShortcutCommand.
 */
using D4Viewer.Contract;

namespace D4Viewer.Control;

public partial class ShortcutItemControl : UserControl
{
    public ShortcutItemControl()
    {
        InitializeComponent();
    }

    public void Init(ShortcutCommand item, Theme theme, bool isDark)
    {
        this.chkCtrl.Checked = item.IsCtrl;
        this.chkShift.Checked = item.IsShift;
        this.chkAlt.Checked = item.IsAlt;
        this.tbKey.Text = item.Key.ToString();

        this.UpdateTheme(theme, isDark);
    }

    /// <summary>
    /// Each color is chosen from the dark or light variant of the theme. The control's background
    /// uses the gauge color, and the label and checkboxes use the back color; the text box reverses
    /// the two.
    /// </summary>
    private void UpdateTheme(Theme theme, bool isDark)
    {
        var foreColor = isDark ? theme.ForeColorD : theme.ForeColorL;
        var fore2Color = isDark ? theme.Fore2ColorD : theme.Fore2ColorL;
        var controlColor = isDark ? theme.ControlColorD : theme.ControlColorL;
        var backColor = isDark ? theme.BackColorD : theme.BackColorL;
        var selectColor = isDark ? theme.GuageColorD : theme.GuageColorL;

        this.BackColor = selectColor;
        this.ForeColor = backColor;

        this.lblKey.ForeColor = backColor;

        this.chkAlt.ForeColor = backColor;
        this.chkCtrl.ForeColor = backColor;
        this.chkShift.ForeColor = backColor;

        this.tbKey.BackColor = backColor;
        this.tbKey.ForeColor = selectColor;
    }

    /// <summary>
    /// Captures the whole combination from a single key press. For example, pressing Ctrl+Shift+F5
    /// checks Ctrl and Shift, clears Alt and sets the text to "F5".
    /// </summary>
    private void textBox1_KeyDown(object sender, KeyEventArgs e)
    {
        // A press of a bare modifier (Menu is Alt) returns early, so holding a modifier before the
        // main key does not overwrite the stored key.
        if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
        {
            return;
        }

        this.chkCtrl.Checked = e.Control;
        this.chkShift.Checked = e.Shift;
        this.chkAlt.Checked = e.Alt;
        this.tbKey.Text = e.KeyCode.ToString();

        // This stops the typed character from being inserted, so the box keeps only the key name.
        e.SuppressKeyPress = true;
    }

    public ShortcutCommand GetShortcutItem() => new(this.chkCtrl.Checked, this.chkShift.Checked, this.chkAlt.Checked, this.tbKey.Text);
}
