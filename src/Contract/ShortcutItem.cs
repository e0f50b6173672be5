/*
 * Holds the two alternative bindings of one input device, right and left, and sends each event to
 * one of them. RightOnly forces the right binding. Otherwise the caller's isRightBinding flag
 * decides.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Contract;
    using System.Windows.Forms;

    public class ShortcutItem
    {
        public ShortcutCategory Category { get; private set; }
        public ShortcutCommand RightBinding { get; set; }
        public ShortcutCommand LeftBinding { get; set; }
        public bool RightOnly { get; set; }


        /// <summary>
        /// This constructor leaves both bindings null, so they must be assigned before Run is
        /// called.
        /// </summary>
        public ShortcutItem(ShortcutCategory category)
        {
            this.Category = category;
        }


        public ShortcutItem(
            ShortcutCategory category,
            bool rb_isCtrl, bool rb_isShift, bool rb_isAlt, string rb_key,
            bool lb_isCtrl, bool lb_isShift, bool lb_isAlt, string lb_key,
            bool rightOnly
        )
        {
            this.Category = category;
            this.RightBinding = new ShortcutCommand(rb_isCtrl, rb_isShift, rb_isAlt, rb_key);
            this.LeftBinding = new ShortcutCommand(lb_isCtrl, lb_isShift, lb_isAlt, lb_key);
            this.RightOnly = rightOnly;
        }


        /// <summary>
        /// The condition reads as (RightOnly || isRightBinding) ? RightBinding : LeftBinding. So
        /// LeftBinding is used only when both flags are false. With RightOnly true and
        /// isRightBinding false, RightBinding still runs.
        /// </summary>
        public bool Run(KeyEventArgs e, bool isRightBinding)
            => (this.RightOnly || isRightBinding ? this.RightBinding : this.LeftBinding).Run(e);


        /// <summary>
        /// The binding is chosen the same way as in the key overload, and mod and delta pass
        /// through unchanged.
        /// </summary>
        public bool Run(MouseEventArgs e, bool isRightBinding, Keys mod, int delta)
            => (this.RightOnly || isRightBinding ? this.RightBinding : this.LeftBinding).Run(e, mod, delta);
    }
}
