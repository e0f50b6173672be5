/*
 * Request payload wrapping a shortcut list. The constructor stores the caller's list reference, so
 * it is not copied.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class RequestCreateShortcutList
    {
        public List<Shortcut> Items { get; set; }


        public RequestCreateShortcutList(List<Shortcut> items)
        {
            this.Items = items;
        }
    }
}
