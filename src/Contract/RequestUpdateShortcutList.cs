/*
 * Request payload carrying an edited shortcut list. The caller's list reference is stored as is.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class RequestUpdateShortcutList
    {
        public List<Shortcut> Items { get; set; }


        public RequestUpdateShortcutList(List<Shortcut> items)
        {
            this.Items = items;
        }
    }
}
