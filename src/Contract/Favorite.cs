/*
 * Holds a favorite record, which is a path with its registration time. It also holds the request
 * and response types for querying a page of favorites and for adding or removing one by path. A
 * Favorite is built from values when it is registered, or rebuilt from a SQLite row read by the
 * "path" and "create_at" column names. The list request and response mirror the bookmark ones. A
 * date range, title filter, sort order, page and page size go in, and the current page, page count
 * and items come out.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using D4Viewer.Extension;

namespace D4Viewer.Contract
{
    /// <summary>
    /// お気に入り
    /// </summary>
    public class Favorite
    {
        /// <summary>
        /// アーカイブファイル or フォルダのパスを管理
        /// </summary>
        [Browsable(false)]
        [ColumnIndex(0)]
        public string? Path { get; set;}
        /// <summary>
        /// 登録された時間
        /// </summary>
        [ColumnIndex(1)]
        public string? CreateAt { get; set; }

        /// <summary>
        /// 作成(登録時)
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="createAt">登録時間</param>
        public Favorite(string path, string createAt)
        {
            this.Path = path;
            this.CreateAt = createAt;
        }
        /// <summary>
        /// 再現用
        /// </summary>
        /// <param name="reader"></param>
        public Favorite(SQLiteDataReader reader)
        {
            // With a null reader, both Path and CreateAt stay null.
            if (reader != null)
            {
                this.Path = reader["path"].GetValue<string>();
                this.CreateAt = reader["create_at"].GetValue<string>();
            }
        }

        /// <summary>
        /// Replaces both fields in place, so an existing entry can be reused instead of creating a
        /// new one.
        /// </summary>
        public void Update(string path, string createAt)
        {
            this.Path = path;
            this.CreateAt = createAt;
        }
    }
    
    #region リクエスト
    public class RequestFavorite
    {
        public string Path { get; set; }
        public RequestFavorite(string path)
        {
            this.Path = path;
        }
    }
    #endregion
    #region リスト表示
    public class RequestFavoriteList
    {
        public string From { get; set; }
        public string To { get; set; }
        public string TitleFilter { get; set; }
        public bool OrderByDesc { get; set; }
        public int Page { get; set; }
        public int ShowNum { get; set; }
        public RequestFavoriteList(string from, string to, string titleFilter, bool orderByDesc, int page, int showNum)
        {
            this.From = from;
            this.To = to;
            this.TitleFilter = titleFilter;
            this.OrderByDesc = orderByDesc;
            this.Page = page;
            this.ShowNum = showNum;
        }
    }
    /// <summary>
    /// MaxPage and CurrentPage let a caller page through the list.
    /// </summary>
    public class ResponseFavoriteList
    {
        public int MaxPage { get; set; }
        public int CurrentPage { get; set; }
        public List<Favorite> Items { get; set; }
        public ResponseFavoriteList()
        {

        }
    }
    #endregion
    #region 登録・削除
    public class RequestCreateFavorite
    {
        public string Path { get; set; }
        public RequestCreateFavorite(string path)
        {
            this.Path = path;
        }
    }
    /// <summary>
    /// Deletion is keyed on the path alone, unlike bookmark deletion, which also takes page
    /// numbers.
    /// </summary>
    public class RequestDeleteFavorite
    {
        public string Path { get; set; }
        public RequestDeleteFavorite(string path)
        {
            this.Path = path;
        }
    }
    #endregion
}
