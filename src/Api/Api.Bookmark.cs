/*
 * Stores bookmarks in a SQLite table keyed by path and page, and answers create, delete and query
 * requests against it. Each handler unpacks its parameters from the ApiRequest with Request<T> and
 * wraps its result with Response. Writes run in a transaction on the shared Connection; on an
 * exception they roll back and return null data with the exception message. Reads catch exceptions
 * and return them the same way. InitBookmark has to run before any other handler so that the table
 * exists.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  /// <summary>
  /// ブックマークの初期化
  /// </summary>
  public static void InitBookmark() {
    using (var c = new SQLiteCommand(Connection)) {
      // The composite key (path, page) makes a second insert for the same page throw, and
      // CreateBookmark reports that as an error. create_at is text, so the date filter and the
      // ordering in GetBookmarkList compare strings, and their order follows the format ToD4String
      // produces.
      c.CommandText = "CREATE TABLE IF NOT EXISTS bookmark(path TEXT NOT NULL, page INTERGER NOT NULL, create_at TEXT NOT NULL, PRIMARY KEY (path, page))";
      c.ExecuteNonQuery();
    }
  }

  /// <summary>
  /// ブックマークの作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成したブックマーク</returns>
  private static ApiResponse CreateBookmark(ApiRequest req) {
    var param = Request<RequestCreateBookmark>(req);
    var errorMessage = default(string);
    var bookmark = default(Bookmark);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        // The time is taken once, so the stored row and the returned Bookmark carry the same
        // string.
        var createAt = DateTime.Now.ToD4String();
        using (var c = Connection?.CreateCommand()) {
          c.CommandText =
            "INSERT INTO bookmark(path, page, create_at)"
          + $" values($PATH, {param.Page}, '{createAt}')";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
        // The Bookmark is built only after the commit, so any failure leaves it null.
        bookmark = new Bookmark(param.Path, param.Page, createAt);
      } catch (Exception e) {
        // After the rollback, Response gets null data and the exception message.
        transaction?.Rollback();
        bookmark = null;
        errorMessage = e.Message;
      }
    }

    return Response(bookmark, errorMessage);
  }

  /// <summary>
  /// ブックマークの削除
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns>削除したビューポイントファイルパス</returns>
  private static ApiResponse DeleteBookmark(ApiRequest req) {
    var param = Request<RequestDeleteBookmark>(req);
    var errorMessage = default(string);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // Removes the bookmark on either page of the spread; a NextPage that matches no stored
          // page removes only the one page.
          c.CommandText =
            "DELETE FROM bookmark WHERE path = $PATH"
          + $" AND (page = {param.Page} OR page = {param.NextPage})";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception e) {
        transaction?.Rollback();
        // On success the request itself is echoed back as the result; on failure it is replaced by
        // null.
        param = null;
        errorMessage = e.Message;
      }
    }

    return Response(param, errorMessage);
  }

  /// <summary>
  /// ブックマークの削除
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns>削除したビューポイントファイルパス</returns>
  private static ApiResponse DeleteBookmarkAll(ApiRequest req) {
    var param = Request<RequestDeleteBookmark>(req);
    var errorMessage = default(string);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // Removes the bookmarks for every page of the path at once.
          c.CommandText = "DELETE FROM bookmark WHERE path = $PATH";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception e) {
        transaction?.Rollback();
        param = null;
        errorMessage = e.Message;
      }
    }

    return Response(param, errorMessage);
  }

  /// <summary>
  /// ブックマークリストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetBookmarkList(ApiRequest req) {
    var param = Request<RequestBookmarkList>(req);
    var list = new List<Bookmark>();
    try {
      // Gives "AND " only when both sides are non-empty. Example with From and TitleFilter set and
      // To empty: from + and(from, title) + "" + and("", title) + title gives "WHERE $FROM <=
      // create_at AND path LIKE …".
      string and(string s1, string s2) => s1.Length != 0 && s2.Length != 0 ? $"AND " : "";
      var select = "SELECT * FROM bookmark ";
      var orderby = param.OrderByDesc ? "ORDER BY create_at DESC " : "ORDER BY create_at ";
      var title  = param.TitleFilter != null && 0 < param.TitleFilter.Length ? "path LIKE '%' || $TITLE || '%' " : "";
      var from   = param.From != null ? "$FROM <= create_at " : "";
      var to     = param.To   != null ? "create_at <= $TO " : "";

      // WHERE is emitted when any of from, to or title is present.
      var where = (from.Length != 0 || to.Length != 0 || title.Length != 0) ? "WHERE " : "";
      var cond  = where + from + and(from, to + title) + to + and(to, title) + title;
      // Page is 1-based. With ShowNum 20 and Page 3 this gives "LIMIT 20 OFFSET 40".
      var limit = $"LIMIT {param.ShowNum} OFFSET {param.ShowNum * (param.Page - 1)}";
      // Adds only the parameters whose clauses appear in cond, so the list query and the count
      // query can share it.
      void bind(SQLiteCommand command) {
        if (title.Length != 0) command.Parameters.AddWithValue("$TITLE", param.TitleFilter);
        if (from.Length != 0) command.Parameters.AddWithValue("$FROM", param.From.ToString());
        if (to.Length != 0) command.Parameters.AddWithValue("$TO", param.To.ToString());
      }
      using (var command = new SQLiteCommand(select + cond + orderby + limit, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          while (reader.Read()) {
            var item = new Bookmark(reader);
            list.Add(item);
          }
        }
      }
      // The count reuses the same conditions without ORDER BY or LIMIT, so it covers every
      // matching row.
      select = "SELECT COUNT(*) as count FROM bookmark ";
      int totalNum = 0;
      using (var command = new SQLiteCommand(select + cond, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          reader.Read();
          totalNum = (int)reader["count"].GetValue<long>();
        }
      }
      // This is a ceiling division: 45 rows with ShowNum 20 give 2 + 1 = 3 pages. A ShowNum of
      // zero throws here and comes back as an error response.
      int valuePage = totalNum / param.ShowNum;
      valuePage += ((totalNum % param.ShowNum) != 0) ? 1 : 0;

      // An empty page reports page 1, and MaxPage is never below 1.
      var result = new ResponseBookmarkList {
        CurrentPage = list.Count == 0 ? 1 : param.Page,
        MaxPage = valuePage == 0 ? 1 : valuePage,
        Items = list
      };
      return Response(result);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// 特定のドキュメントのブックマークリストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetTargetBookmarkList(ApiRequest req) {
    var param = Request<RequestTargetBookmarkList>(req);
    var list = new List<Bookmark>();
    try {
      // Returns all bookmarks of one document in page order, with no paging.
      var select = "SELECT * FROM bookmark WHERE path = $PATH ORDER BY page";
      using (var command = new SQLiteCommand(select, Connection)) {
        command.Parameters.AddWithValue("$PATH", param.Path);
        using (var reader = command.ExecuteReader()) {
          while (reader.Read()) {
            var item = new Bookmark(reader);
            list.Add(item);
          }
        }
      }
      return Response(list);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// ブックマークの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetBookmark(ApiRequest req) {
    try {
      var param = Request<RequestBookmark>(req);
      var bookmark = default(Bookmark);
      // Matches either page of the spread. Only the first row is read, and the result is null when
      // no row exists.
      var select = $"SELECT * FROM bookmark WHERE path = $PATH AND (page = {param.Page} OR page = {param.NextPage})";
      using (var command = new SQLiteCommand(select, Connection)) {
        command.Parameters.AddWithValue("$PATH", param.Path);
        using (var reader = command.ExecuteReader()) {
          if (reader.HasRows) {
            reader.Read();
            bookmark = new Bookmark(reader);
          }
        }
      }
      return Response(bookmark);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }
  
}
