/*
 * Edits one shortcut's keyboard bindings: Init fills two binding panels and a right-only check box
 * from a Shortcut, and GetShortcut builds a new Shortcut from them with the type saved at Init.
 * Checking the box disables the left panel. Init must run before GetShortcut, since _type is set
 * only there.
 */
using System;
using System.Windows.Forms;
using D4Viewer.Contract;
using D4Viewer.Models;

namespace D4Viewer.Control
{
    public partial class ShortcutControl : UserControl
    {
        /// <summary>
        /// Operation type kept from Init, since GetShortcut copies it back and the panels don't
        /// hold it.
        /// </summary>
        ShortcutOperationType _type;

        public ShortcutControl()
        {
            InitializeComponent();
        }

        public void Init(Shortcut shortcut, Theme theme, bool isDark)
        {
            _type = shortcut.Type;

            lblTitle.Text = LocalizeModel.GetString(shortcut.Type.ToString());

            pnlLeftBinding.Init(shortcut.Keyboard.LeftBinding, theme, isDark);
            pnlRightBinding.Init(shortcut.Keyboard.RightBinding, theme, isDark);

            chkRightOnly.Checked = shortcut.Keyboard.RightOnly;
            // Set directly because assigning Checked raises CheckedChanged only when the value
            // changes, so an unchanged false fires no handler.
            pnlLeftBinding.Enabled = !shortcut.Keyboard.RightOnly;

            this.UpdateTheme(theme, isDark);
        }

        private void UpdateTheme(Theme theme, bool isDark)
        {
            var foreColor = isDark ? theme.ForeColorD : theme.ForeColorL;
            var fore2Color = isDark ? theme.Fore2ColorD : theme.Fore2ColorL;
            var controlColor = isDark ? theme.ControlColorD : theme.ControlColorL;
            var backColor = isDark ? theme.BackColorD : theme.BackColorL;
            var guageColor = isDark ? theme.GuageColorD : theme.GuageColorL;

            this.BackColor = backColor;
            this.lblTitle.BackColor = backColor;
            // Title text uses the theme's gauge color, not the fore color.
            this.lblTitle.ForeColor = guageColor;
        }

        public Shortcut GetShortcut()
        {
            var _binding = new Shortcut();
            _binding.Type = _type;

            // The left binding is read even when its panel is disabled, so a right-only shortcut
            // keeps its left keys.
            _binding.Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
            {
                RightBinding = pnlRightBinding.GetShortcutItem(),
                LeftBinding = pnlLeftBinding.GetShortcutItem(),
                RightOnly = chkRightOnly.Checked
            };

            return _binding;
        }

        private void chkReverse_CheckedChanged(object sender, EventArgs e)
        {
            pnlLeftBinding.Enabled = !chkRightOnly.Checked;
        }
    }
}
