/*
 * Request payload naming, by path, the history entry to delete.
 */
namespace D4Viewer.Contract
{
    public class RequestDeleteHistory
    {
        public string Path { get; set; }


        public RequestDeleteHistory(string path)
        {
            this.Path = path;
        }
    }
}
