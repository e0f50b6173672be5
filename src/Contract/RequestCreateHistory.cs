/*
 * Request payload carrying a file path and a page number for creating a history entry.
 */
namespace D4Viewer.Contract
{
    public class RequestCreateHistory
    {
        public string Path { get; set; }
        public int Page { get; set; }

        public RequestCreateHistory(string path, int page)
        {
            this.Path = path;
            this.Page = page;
        }
    }
}
