/*
 * Stores favorite paths in the SQLite table favorite, keyed by path with a creation time string,
 * and serves them to the route handlers of Api. InitFavorite has to run after the shared
 * Connection is set and before any handler uses the table. Writes run inside a transaction on that
 * connection and put a caught exception's message into the response. Reads wrap the whole query,
 * so a failure becomes a response with a null value and the message.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  public static void InitFavorite() {
    using (var c = new SQLiteCommand(Connection)) {
      // path is the primary key, so the table holds at most one row per path, and a second create
      // for the same path fails.
      c.CommandText = "CREATE TABLE IF NOT EXISTS favorite(path TEXT PRIMARY KEY,create_at TEXT NOT NULL)";
      c.ExecuteNonQuery();
    }
  }

  /// <summary>
  /// お気に入りレコードの新規作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成したお気に入りレコード</returns>
  private static ApiResponse CreateFavorite(ApiRequest req) {
    var param = Request<RequestCreateFavorite>(req);
    var errorMessage = default(string);
    var favorite = default(Favorite);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        // The time is formatted once and used both for the stored row and for the returned
        // Favorite, so the two carry the same string.
        var createAt = DateTime.Now.ToD4String();
        using (var c = Connection?.CreateCommand()) {
          c.CommandText =
            "INSERT INTO favorite(path, create_at)"
          + $" values($PATH, '{createAt}')";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.ExecuteNonQuery();
        }
        // Commit comes before the result is built, so a Favorite is returned only after the insert
        // has gone through. Inserting a path that is already stored throws here, is rolled back,
        // and leaves favorite null with the error text.
        transaction?.Commit();
        favorite = new Favorite(param.Path, createAt);
      } catch (Exception e) {
        transaction?.Rollback();
        favorite = null;
        errorMessage = e.Message;
      }
    }

    return Response(favorite, errorMessage);
  }

  /// <summary>
  /// お気に入りレコードの削除
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns>削除したビューポイントファイルパス</returns>
  private static ApiResponse DeleteFavorite(ApiRequest req) {
    // On success the request object itself is returned, whether or not a row matched the path.
    var param = Request<RequestDeleteFavorite>(req);
    var errorMessage = default(string);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          c.CommandText = "DELETE FROM favorite WHERE path = $PATH";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception e) {
        transaction?.Rollback();
        // On failure the request is replaced by null, so the response carries no path, only the
        // message.
        param = null;
        errorMessage = e.Message;
      }
    }

    return Response(param, errorMessage);
  }

  /// <summary>
  /// お気に入りレコードの取得
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns></returns>
  private static ApiResponse GetFavorite(ApiRequest req) {
    try {
      var param = Request<RequestFavorite>(req);
      var favorite = default(Favorite);
      var select = "SELECT * FROM favorite WHERE path = $PATH";
      using (var command = new SQLiteCommand(select, Connection)) {
        command.Parameters.AddWithValue("$PATH", param.Path);
        using (var reader = command.ExecuteReader()) {
          // With no matching row, favorite stays null and the response has no error message.
          if (reader.HasRows) {
            reader.Read();
            favorite = new Favorite(reader);
          }
        }
      }
      return Response(favorite);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// お気に入りリストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetFavoriteList(ApiRequest req) {
    var param = Request<RequestFavoriteList>(req);
    var list = new List<Favorite>();
    try {
      // Returns "AND " only when both fragments are non-empty, so joins appear only between
      // conditions that are present. Example: From and TitleFilter set, To null: and(from, to +
      // title) gives "AND ", and(to, title) gives nothing, and cond becomes WHERE $FROM <=
      // create_at AND path LIKE ...
      string and(string s1, string s2) => s1.Length != 0 && s2.Length != 0 ? $"AND " : "";
      var select = "SELECT * FROM favorite ";
      var orderby = param.OrderByDesc ? "ORDER BY create_at DESC " : "ORDER BY create_at ";
      // A substring match on the path; a null or empty filter leaves the condition out.
      var title  = param.TitleFilter != null && 0 < param.TitleFilter.Length ? "path LIKE '%' || $TITLE || '%' " : "";
      // From and To are bound by their ToString text and compared as text against the stored
      // create_at string.
      var from   = param.From != null ? "$FROM <= create_at " : "";
      var to     = param.To   != null ? "create_at <= $TO " : "";

      // WHERE is added for any of from, to or title.
      var where = (from.Length != 0 || to.Length != 0 || title.Length != 0) ? "WHERE " : "";
      var cond  = where + from + and(from, to + title) + to + and(to, title) + title;
      // Page counts from 1: ShowNum 10 and Page 3 give LIMIT 10 OFFSET 20.
      var limit = $"LIMIT {param.ShowNum} OFFSET {param.ShowNum * (param.Page - 1)}";
      // Adds only the parameters whose fragment is in cond. It is reused so that the page query
      // and the count query bind the same values.
      void bind(SQLiteCommand command) {
        if (title.Length != 0) command.Parameters.AddWithValue("$TITLE", param.TitleFilter);
        if (from.Length != 0) command.Parameters.AddWithValue("$FROM", param.From.ToString());
        if (to.Length != 0) command.Parameters.AddWithValue("$TO", param.To.ToString());
      }
      using (var command = new SQLiteCommand(select + cond + orderby + limit, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          while (reader.Read()) {
            var item = new Favorite(reader);
            list.Add(item);
          }
        }
      }
      // The count reuses cond without LIMIT, so it covers every matching row and not just the
      // current page.
      select = "SELECT COUNT(*) as count FROM favorite ";
      int totalNum = 0;
      using (var command = new SQLiteCommand(select + cond, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          reader.Read();
          // SQLite returns COUNT as a 64-bit integer, which is narrowed to int here.
          totalNum = (int)reader["count"].GetValue<long>();
        }
      }
      // Ceiling division: 25 rows at ShowNum 10 give 2, plus 1 for the remainder, so 3 pages. A
      // ShowNum of 0 throws DivideByZeroException, which the catch below turns into an error
      // response.
      int valuePage = totalNum / param.ShowNum;
      valuePage += ((totalNum % param.ShowNum) != 0) ? 1 : 0;

      // An empty page reports CurrentPage 1, and zero matching rows still report MaxPage 1.
      var result = new ResponseFavoriteList {
        CurrentPage = list.Count == 0 ? 1 : param.Page,
        MaxPage = valuePage == 0 ? 1 : valuePage,
        Items = list
      };
      return Response(result);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }
}
