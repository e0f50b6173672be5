/*
 * Shortcut input kinds: keyboard or mouse, with Keyboard as default value.
 */
namespace D4Viewer.Contract;

public enum ShortcutCategory
{
    Keyboard,
    Mouse,
}
