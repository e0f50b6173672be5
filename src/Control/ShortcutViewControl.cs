/*
 * Shows one row for a Shortcut: a localized title looked up from the shortcut type's name, and
 * four labels with the keyboard and mouse bindings, left and right. It uses the same " + " join as
 * ShortcutItemViewControl and applies no theme.
 */
using D4Viewer.Contract;
using D4Viewer.Models;

using System.Text;

namespace D4Viewer.Control;

public partial class ShortcutViewControl : UserControl
{
    private ShortcutOperationType _type;

    public ShortcutViewControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The title text comes from LocalizeModel, keyed by the enum name of shortcut.Type.
    /// </summary>
    public void Init(Shortcut shortcut)
    {
        this.lblTitle.Text = LocalizeModel.GetString(shortcut.Type.ToString());

        this.UpdateKeyboard(shortcut.Keyboard.LeftBinding, this.lbLBindingKey);
        this.UpdateKeyboard(shortcut.Keyboard.RightBinding, this.lbRBindingKey);
        this.UpdateMouse(shortcut.Mouse.LeftBinding, this.lbLBindingMouse);
        this.UpdateMouse(shortcut.Mouse.RightBinding, this.lbRBindingMouse);
    }

    /// <summary>
    /// Builds "Ctrl + Shift + Alt + Key", leaving out each modifier that is not set.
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
    /// "Plus" and "Minus" are shown as wheel up and wheel down. For example, Ctrl with "Minus"
    /// gives "Ctrl + Wheel↓".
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
