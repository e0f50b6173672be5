/*
 * Request payload asking for the history entry of one path.
 */
namespace D4Viewer.Contract
{
    public class RequestHistory
    {
        public string Path { get; set; }


        public RequestHistory(string path)
        {
            this.Path = path;
        }
    }
}
