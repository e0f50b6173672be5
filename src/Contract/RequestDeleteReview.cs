/*
 * Request payload naming, by path, the review to delete.
 */
namespace D4Viewer.Contract
{
    public class RequestDeleteReview
    {
        public string Path { get; set; }


        public RequestDeleteReview(string path)
        {
            this.Path = path;
        }
    }
}
