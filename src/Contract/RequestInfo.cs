/*
 * Request payload asking for the info record of one path.
 */
namespace D4Viewer.Contract
{
    public class RequestInfo
    {
        public string Path { get; set; }


        public RequestInfo(string path)
        {
            this.Path = path;
        }
    }
}
