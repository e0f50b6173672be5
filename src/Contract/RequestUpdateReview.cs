/*
 * Request payload for changing a review. It carries the path, title, score and comment, plus
 * CreateAt, the creation stamp of the review being updated.
 */
namespace D4Viewer.Contract
{
    public class RequestUpdateReview
    {
        public string Path { get; set; }
        public string Title { get; set; }
        public int Score { get; set; }
        public string Comment { get; set; }
        public string CreateAt { get; set; }


        public RequestUpdateReview(string path, string title, int score, string comment, string createAt)
        {
            this.Path = path;
            // Score is assigned before Title, but each argument still goes to its matching
            // property.
            this.Score = score;
            this.Title = title;
            this.Comment = comment;
            this.CreateAt = createAt;
        }
    }
}
