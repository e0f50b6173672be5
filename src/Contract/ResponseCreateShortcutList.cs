/*
 * Response carrying a shortcut list. Items stays null until a caller sets it.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseCreateShortcutList
    {
        public List<Shortcut> Items { get; set; }


        public ResponseCreateShortcutList()
        {
        }
    }
}
