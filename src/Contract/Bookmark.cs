/*
 * Holds a bookmark record (a path, a page and a creation time) and the request and response shapes
 * used to list, create and delete bookmarks. A Bookmark is built either from values or from a
 * SQLite row, which is read by column name. The ColumnIndex attributes give an order to its
 * properties. A list request carries a date range, a title filter, a sort order, a page number and
 * a page size. The list response returns the current page, the page count and the items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Linq;
using D4Viewer.Extension;

namespace D4Viewer.Contract
{
    /// <summary>
    /// ブックマーク
    /// </summary>
    public class Bookmark
    {
        /// <summary>
        /// ブックマークしたときのアーカイブファイル or フォルダのパス
        /// </summary>
        [Browsable(false)]
        [ColumnIndex(0)]
        public string? Path { get; set;}
        /// <summary>
        /// ブックマークしたときのページ
        /// </summary>
        [ColumnIndex(1)]
        public int Page { get; set; }
        /// <summary>
        /// ブックマークした時間
        /// </summary>
        [ColumnIndex(2)]
        public string? CreateAt { get; set; }

        /// <summary>
        /// 作成
        /// </summary>
        /// <param name="path"></param>
        /// <param name="page"></param>
        /// <param name="date"></param>
        public Bookmark(string path, int page, string date)
        {
            this.Path = path;
            Page = page;
            CreateAt = date;
        }
        /// <summary>
        /// ファイルから再現
        /// </summary>
        /// <param name="reader"></param>
        public Bookmark(SQLiteDataReader reader)
        {
            // With a null reader, Path and CreateAt stay null and Page stays 0.
            if (reader != null)
            {
                this.Path = reader["path"].GetValue<string>();
                // The page column is read as a long and then narrowed to int.
                this.Page = (int)reader["page"].GetValue<long>();
                this.CreateAt = reader["create_at"].GetValue<string>();
            }
        }
        /// <summary>
        /// Overwrites all three fields in place, so an existing instance can be reused instead of
        /// creating a new one.
        /// </summary>
        public void Update(string path, int page, string createAt)
        {
            this.Path = path;
            this.Page = page;
            this.CreateAt = createAt;
        }
    }

    public class RequestBookmark
    {
        public string Path { get; set; }
        public int Page { get; set; }
        public int NextPage { get; set; }
        /// <summary>
        /// When the caller does not pass a next page, NextPage is -1.
        /// </summary>
        public RequestBookmark(string path, int page, int nextPage = -1)
        {
            this.Path = path;
            this.Page = page;
            this.NextPage = nextPage;
        }
    }
    public class RequestTargetBookmarkList
    {
        public string Path { get; set; }
        public RequestTargetBookmarkList(string path)
        {
            this.Path = path;
        }
    }
    public class RequestBookmarkList
    {
        public string From { get; set; }
        public string To { get; set; }
        public string TitleFilter { get; set; }
        public bool OrderByDesc { get; set; }
        public int Page { get; set; }
        public int ShowNum { get; set; }
        /// <summary>
        /// The textFilter argument is stored as TitleFilter.
        /// </summary>
        public RequestBookmarkList(string from, string to, string textFilter, bool orderByDesc, int page, int showNum)
        {
            this.From = from;
            this.To = to;
            this.TitleFilter = textFilter;
            this.OrderByDesc = orderByDesc;
            this.Page = page;
            this.ShowNum = showNum;
        }
    }
    public class ResponseBookmarkList
    {
        /// <summary>
        /// MaxPage is the page count and CurrentPage is the page these items belong to, so a caller
        /// can page through results.
        /// </summary>
        public int MaxPage { get; set; }
        public int CurrentPage { get; set; }
        public List<Bookmark> Items { get; set; }
        public ResponseBookmarkList()
        {

        }
    }
    public class RequestCreateBookmark
    {
        public string Path { get; set; }
        public int Page { get; set; }
        public RequestCreateBookmark(string path, int page)
        {
            this.Path = path;
            this.Page = page;
        }
    }
    #region Delete Bookmark
    /// <summary>
    /// Identifies a bookmark by its path and page and also carries a next page, the same shape as
    /// RequestBookmark.
    /// </summary>
    public class RequestDeleteBookmark
    {
        public string Path { get; set; }
        public int Page { get; set; }
        public int NextPage { get; set; }
        public RequestDeleteBookmark(string path, int page, int nextPage)
        {
            this.Path = path;
            this.Page = page;
            this.NextPage = nextPage;
        }
    }
    #endregion
}
