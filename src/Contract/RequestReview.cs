/*
 * Request payload asking for the review stored for one path.
 */
namespace D4Viewer.Contract
{
    public class RequestReview
    {
        public string Path { get; set; }


        public RequestReview(string path)
        {
            this.Path = path;
        }
    }
}
