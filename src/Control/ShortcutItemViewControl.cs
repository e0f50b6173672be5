/*
 * Shows one shortcut as two read-only labels, the left and right bindings, each written as
 * modifiers and key joined by " + ". Init formats both labels by the item's category, then applies
 * theme colors. When RightOnly is set, both labels show the right binding.
 */
using D4Viewer.Contract;

using System.Text;

namespace D4Viewer.Control;

public partial class ShortcutItemViewControl : UserControl
{
    private ShortcutOperationType _type;

    public ShortcutItemViewControl()
    {
        InitializeComponent();
    }

    public void Init(ShortcutItem item, Theme theme, bool isDark)
    {
        // Any category other than Keyboard is formatted as a mouse binding.
        if (item.Category == ShortcutCategory.Keyboard)
        {
            this.UpdateKeyboard(item.RightOnly ? item.RightBinding : item.LeftBinding, this.lbLBindingKey);
            this.UpdateKeyboard(item.RightBinding, this.lbRBindingKey);
        }
        else
        {
            this.UpdateMouse(item.RightOnly ? item.RightBinding : item.LeftBinding, this.lbLBindingKey);
            this.UpdateMouse(item.RightBinding, this.lbRBindingKey);
        }

        this.UpdateTheme(theme, isDark);
    }

    /// <summary>
    /// The row background uses the theme's control color, and both labels use back color on gauge
    /// color.
    /// </summary>
    private void UpdateTheme(Theme theme, bool isDark)
    {
        var foreColor = isDark ? theme.ForeColorD : theme.ForeColorL;
        var fore2Color = isDark ? theme.Fore2ColorD : theme.Fore2ColorL;
        var controlColor = isDark ? theme.ControlColorD : theme.ControlColorL;
        var backColor = isDark ? theme.BackColorD : theme.BackColorL;
        var selectColor = isDark ? theme.GuageColorD : theme.GuageColorL;

        this.BackColor = controlColor;

        this.lbLBindingKey.BackColor = backColor;
        this.lbLBindingKey.ForeColor = selectColor;

        this.lbRBindingKey.BackColor = backColor;
        this.lbRBindingKey.ForeColor = selectColor;
    }

    /// <summary>
    /// Modifiers always appear in the fixed order Ctrl, Shift, Alt, before the key. For example,
    /// Ctrl and Alt with key "A" give "Ctrl + Alt + A". With no modifiers, only the key is shown.
    /// </summary>
    private void UpdateKeyboard(ShortcutCommand item, Label lbl)
    {
        List<string> keys = [];

        if (item.IsCtrl)
            keys.Add("Ctrl");
        if (item.IsShift)
            keys.Add("Shift");
        if (item.IsAlt)
            keys.Add("Alt");

        keys.Add(item.Key);

        var str = new StringBuilder();
        str.AppendJoin(" + ", keys);

        lbl.Text = str.ToString();
    }

    /// <summary>
    /// Formats like UpdateKeyboard, but the key names "Plus" and "Minus" become wheel arrows. For
    /// example, Shift with "Plus" gives "Shift + Wheel↑". Other key names are shown unchanged.
    /// </summary>
    private void UpdateMouse(ShortcutCommand item, Label lbl)
    {
        List<string> keys = [];

        if (item.IsCtrl)
            keys.Add("Ctrl");
        if (item.IsShift)
            keys.Add("Shift");
        if (item.IsAlt)
            keys.Add("Alt");

        var key = item.Key;
        if (key == "Plus")
            key = "Wheel↑";
        else if (key == "Minus")
            key = "Wheel↓";

        keys.Add(key);

        var str = new StringBuilder();
        str.AppendJoin(" + ", keys);

        lbl.Text = str.ToString();
    }
}
