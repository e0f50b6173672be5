/*
 * Response carrying the updated shortcut list. Items is null until set.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseUpdateShortcutList
    {
        public List<Shortcut> Items { get; set; }


        public ResponseUpdateShortcutList()
        {
        }
    }
}
