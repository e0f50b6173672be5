/*
 * Response wrapping the shortcut list. Items starts null until set.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseShortcutList
    {
        public List<Shortcut> Items { get; set; }


        public ResponseShortcutList()
        {
        }
    }
}
