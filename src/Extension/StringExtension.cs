/*
 * String extension methods that test for empty text and parse a name into ThemeType,
 * ShortcutOperationType, Keys, MouseButtons or LocalizeKey; all the parsers except ToButtons throw
 * when the name matches no member.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using D4Viewer.Models;
using System;
using System.Windows.Forms;

namespace D4Viewer.Extension
{
    /// <summary>
    /// 文字列の拡張メソッド
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// True only for null or zero-length text, so a string made only of spaces counts as
        /// filled.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string s)
        {
            return s == null || s.Length == 0;
        }

        public static ThemeType ToThemeType(this string s)
        {
            return (ThemeType)Enum.Parse(typeof(ThemeType), s);
        }

        public static ShortcutOperationType ToShortcutOperationType(this string s)
        {
            return (ShortcutOperationType)Enum.Parse(typeof(ShortcutOperationType), s);
        }

        public static Keys ToKeys(this string s)
        {
            return (Keys)Enum.Parse(typeof(Keys), s);
        }

        public static MouseButtons ToButtons(this string s)
        {
            // A name that does not parse gives 0, the None value of MouseButtons, instead of an
            // exception.
            if(Enum.TryParse(typeof(MouseButtons), s, out _))
                return (MouseButtons)Enum.Parse(typeof(MouseButtons), s);

            return 0;
        }

        public static LocalizeKey ToLocalizeKey(this string s)
        {
            return (LocalizeKey)Enum.Parse(typeof(LocalizeKey), s);
        }
    }
}
