/*
 * A review record tied to a file path, holding a title, an integer score, comment text, and
 * creation and update stamps. It is built from explicit values or from a SQLite row. Update
 * changes only the four content fields and leaves both stamps as they were.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Extension;
    using System.Data.SQLite;

    public class Review
    {
        public string Path { get; set; }
        public string Title { get; set; }
        public int Score { get; set; }
        public string Comment { get; set; }
        public string CreateAt { get; set; }
        public string UpdateAt { get; set; }


        public Review(
            string path,
            string title,
            int score,
            string text,
            string createAt,
            string updateAt
        )
        {
            this.Path = path;
            this.Title = title;
            this.Score = score;
            // The constructor's text parameter becomes Comment.
            this.Comment = text;
            this.CreateAt = createAt;
            this.UpdateAt = updateAt;
        }


        public Review(
            SQLiteDataReader? reader
        )
        {
            // A null reader leaves the strings null and Score at 0.
            if (reader is not null)
            {
                // Path is read from the id column, not from a column named path.
                this.Path = reader["id"].GetValue<string>();
                this.Title = reader["title"].GetValue<string>();
                // SQLite integers come back as long and are narrowed to int.
                this.Score = (int)reader["score"].GetValue<long>();
                this.Comment = reader["comment"].GetValue<string>();
                this.CreateAt = reader["create_at"].GetValue<string>();
                this.UpdateAt = reader["update_at"].GetValue<string>();
            }
        }


        /// <summary>
        /// CreateAt and UpdateAt are not touched here, so any new update stamp has to be set
        /// separately.
        /// </summary>
        public void Update(
            string path,
            string title,
            int score,
            string comment
        )
        {
            this.Path = path;
            this.Title = title;
            this.Score = score;
            this.Comment = comment;
        }
    }
}
