/*
 * Request payload for creating a review. The constructor sets the file path, a title, an integer
 * score and free-text comment, and each one stays settable afterwards.
 */
namespace D4Viewer.Contract
{
    public class RequestCreateReview
    {
        public string Path { get; set; }
        public string Title { get; set; }
        public int Score { get; set; }
        public string Comment { get; set; }


        public RequestCreateReview(string path, string title, int score, string comment)
        {
            this.Path = path;
            this.Title = title;
            this.Score = score;
            this.Comment = comment;
        }
    }
}
