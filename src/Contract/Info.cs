/*
 * Per-file display data: a name, favorite, bookmark and review flags, the bookmarked page numbers,
 * and the review score, mark and comment as strings. It is built from values or from a SQLite
 * reader, and Update takes an id and a path.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;
    using System.Data.SQLite;

    public class Info
    {
        public string Name { get; set; }
        public bool HasFavorite { get; set; }
        public bool HasBookmark { get; set; }
        public bool HasReview { get; set; }
        public List<int> BookmarkPages { get; set; }
        public string ReviewScore { get; set; }
        public string ReviewMark { get; set; }
        public string ReviewComment { get; set; }


        public Info(string date, string path)
        {
        }


        public Info(
            SQLiteDataReader? reader
        )
        {
        }


        public void Update(string id, string path)
        {
        }
    }
}
