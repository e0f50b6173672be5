/*
 * Binds one operation type to a keyboard ShortcutItem and a mouse ShortcutItem read from a SQLite
 * row. For each device, the row holds two key sets. Columns prefixed rb feed the right binding and
 * lb the left binding, each with Ctrl, Shift and Alt flags and a key name, plus an only flag. Run
 * forwards an input event to the matching device item, which picks one binding and tests the event
 * against it.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Contract;
    using D4Viewer.Extension;
    using System;
    using System.Data.SQLite;
    using System.Windows.Forms;

    public class Shortcut
    {
        public ShortcutOperationType Type { get; set; }
        public ShortcutItem Keyboard { get; set; }
        public ShortcutItem Mouse { get; set; }


        public Shortcut()
        {
        }


        public Shortcut(
            SQLiteDataReader reader
        )
        {
            // The id column holds the operation name as text and is converted by
            // ToShortcutOperationType.
            this.Type = reader["id"].GetValue<string>().ToShortcutOperationType();

            // Modifier columns are integers where non-zero means the modifier must be held. The
            // rbk_ group becomes the keyboard item's RightBinding and the lbk_ group its
            // LeftBinding.
            var rbk_is_ctrl = reader["rbk_is_ctrl"].GetValue<long>() != 0;
            var rbk_is_shift = reader["rbk_is_shift"].GetValue<long>() != 0;
            var rbk_is_alt = reader["rbk_is_alt"].GetValue<long>() != 0;
            var rbk_key = reader["rbk_key"].GetValue<string>();
            var lbk_is_ctrl = reader["lbk_is_ctrl"].GetValue<long>() != 0;
            var lbk_is_shift = reader["lbk_is_shift"].GetValue<long>() != 0;
            var lbk_is_alt = reader["lbk_is_alt"].GetValue<long>() != 0;
            var lbk_key = reader["lbk_key"].GetValue<string>();
            // When rbk_only is non-zero, the keyboard item uses RightBinding whichever binding the
            // caller asks for.
            var rbk_only = reader["rbk_only"].GetValue<long>() != 0;
            this.Keyboard = new ShortcutItem(
                ShortcutCategory.Keyboard,
                rbk_is_ctrl, rbk_is_shift, rbk_is_alt, rbk_key,
                lbk_is_ctrl, lbk_is_shift, lbk_is_alt, lbk_key,
                rbk_only
            );

            // Same layout for the mouse item. Its key columns hold button names, or Plus and Minus
            // for wheel direction.
            var rbm_is_ctrl = reader["rbm_is_ctrl"].GetValue<long>() != 0;
            var rbm_is_shift = reader["rbm_is_shift"].GetValue<long>() != 0;
            var rbm_is_alt = reader["rbm_is_alt"].GetValue<long>() != 0;
            var rbm_key = reader["rbm_key"].GetValue<string>();
            var lbm_is_ctrl = reader["lbm_is_ctrl"].GetValue<long>() != 0;
            var lbm_is_shift = reader["lbm_is_shift"].GetValue<long>() != 0;
            var lbm_is_alt = reader["lbm_is_alt"].GetValue<long>() != 0;
            var lbm_key = reader["lbm_key"].GetValue<string>();
            var rbm_only = reader["rbm_only"].GetValue<long>() != 0;
            this.Mouse = new ShortcutItem(
                ShortcutCategory.Mouse,
                rbm_is_ctrl, rbm_is_shift, rbm_is_alt, rbm_key,
                lbm_is_ctrl, lbm_is_shift, lbm_is_alt, lbm_key,
                rbm_only
            );
        }


        /// <summary>
        /// Keyboard must be set, and the parameterless constructor leaves it null. The method
        /// returns true only when the chosen binding matches the key event exactly.
        /// </summary>
        public bool Run(KeyEventArgs e, bool isRightBinding)
            => this.Keyboard.Run(e, isRightBinding);


        /// <summary>
        /// mod supplies the held modifier keys, which MouseEventArgs does not carry. delta is
        /// passed separately and decides Plus and Minus wheel bindings.
        /// </summary>
        public bool Run(MouseEventArgs e, bool isRightBinding, Keys mod, int delta)
            => this.Mouse.Run(e, isRightBinding, mod, delta);
    }
}
