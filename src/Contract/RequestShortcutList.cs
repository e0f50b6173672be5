/*
 * Request payload with no fields, asking for the shortcut list.
 */
namespace D4Viewer.Contract
{
    public class RequestShortcutList
    {
        public RequestShortcutList()
        {
        }
    }
}
