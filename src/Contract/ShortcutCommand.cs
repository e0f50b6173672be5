/*
 * One key or mouse combination: a key name plus the required Ctrl, Shift and Alt states. Its Run
 * overloads test an event against it. Matching is exact, because each modifier must be held
 * exactly when its flag is set. For example, Ctrl+S does not match a binding for plain S, and
 * plain S does not match Ctrl+S.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Extension;
    using System.Windows.Forms;

    public class ShortcutCommand
    {
        public bool IsCtrl { get; private set; }
        public bool IsShift { get; private set; }
        public bool IsAlt { get; private set; }
        public string Key { get; private set; }


        public ShortcutCommand(bool isCtrl, bool isShift, bool isAlt, string key)
        {
            this.IsCtrl = isCtrl;
            this.IsShift = isShift;
            this.IsAlt = isAlt;
            this.Key = key;
        }


        /// <summary>
        /// Key is converted by ToKeys on every call and compared with KeyCode, which excludes
        /// modifier bits. The modifiers are then checked one by one.
        /// </summary>
        public bool Run(KeyEventArgs e)
        {
            // key
            if (e.KeyCode != this.Key.ToKeys())
            {
                return false;
            }

            // ctrl
            if (e.Control != this.IsCtrl)
            {
                return false;
            }

            // shift
            if (e.Shift != this.IsShift)
            {
                return false;
            }

            // alt
            if (e.Alt != this.IsAlt)
            {
                return false;
            }

            // success
            return true;
        }


        /// <summary>
        /// Modifier state comes from mod instead of the event, and wheel direction comes from
        /// delta.
        /// </summary>
        public bool Run(MouseEventArgs e, Keys mod, int delta)
        {
            // key
            switch (this.Key)
            {
                // Plus matches only a positive delta, so 120 passes while 0 or -120 fails. Minus
                // below is the mirror case.
                case "Plus":
                    if (delta <= 0) return false;
                    break;

                case "Minus":
                    if (delta >= 0) return false;
                    break;

                // Any other name is treated as a mouse button, converted by ToButtons and compared
                // with the pressed button.
                default:
                    if (e.Button != this.Key.ToButtons()) return false;
                    break;
            }

            // ctrl
            if (mod.HasFlag(Keys.Control) != this.IsCtrl)
            {
                return false;
            }

            // shift
            if (mod.HasFlag(Keys.Shift) != this.IsShift)
            {
                return false;
            }

            // alt
            if (mod.HasFlag(Keys.Alt) != this.IsAlt)
            {
                return false;
            }

            // success
            return true;
        }
    }
}
