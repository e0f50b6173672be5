/*
 * Keeps a reading history in the SQLite table history: one row per path with the page reached and
 * an id built from the time of the write. CreateHistory replaces any earlier row for the path, so
 * a path's id moves forward each time it is recorded. The list, latest-list and latest queries
 * order by that id text, descending for recent-first. InitHistory has to run after the shared
 * Connection is set. Writes go through a transaction and return the caught message on failure;
 * reads return a null value with the message.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  
  public static void InitHistory() {
    using (var c = new SQLiteCommand(Connection)) {
      // Only id is unique; path has no constraint, so it is CreateHistory's delete-then-insert
      // that keeps one row per path.
      c.CommandText = "CREATE TABLE IF NOT EXISTS history(id TEXT PRIMARY KEY,path TEXT NOT NULL,page INTERGER NOT NULL)";
      c.ExecuteNonQuery();
    }
  }

  /// <summary>
  /// ヒストリレコードの新規作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成したヒストリレコード</returns>
  private static ApiResponse CreateHistory(ApiRequest req) {
    var res = Request<RequestCreateHistory>(req);
    var errorMessage = default(string);
    var history = default(History);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        // This string is the primary key, so two creates that produce the same id string make the
        // second insert fail.
        var id = DateTime.Now.ToD4String();
        using (var c = Connection?.CreateCommand()) {
          // The old row for the path is deleted inside the same transaction, so a failing insert
          // rolls the delete back too and the earlier record survives.
          c.CommandText = "DELETE FROM history WHERE path = $PATH";
          c.Parameters.AddWithValue("$PATH", res.Path);
          c.ExecuteNonQuery();
          // The same command object is reused, so the $PATH binding added for the delete still
          // applies to this insert. The page is written as a literal number.
          c.CommandText =
            "INSERT INTO history(id, path, page)"
          + $" values('{id}', $PATH, {res.Page})";
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
        // Built from the request and the generated id, not read back, and only after the commit
        // succeeded.
        history = new History(id, res.Path, res.Page);
      } catch (Exception e) {
        transaction?.Rollback();
        history = null;
        errorMessage = e.Message;
      }
    }

    return Response(history, errorMessage);
  }

  /// <summary>
  /// ヒストリリストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetHistoryList(ApiRequest req) {
    var param = Request<RequestHistoryList>(req);
    var list = new List<History>();
    
    try {
      // Yields "AND " only when both sides are present. With only To and TitleFilter set, cond
      // becomes WHERE id <= $TO AND path LIKE ...
      string and(string s1, string s2) => s1.Length != 0 && s2.Length != 0 ? $"AND " : "";
      var select = "SELECT * FROM history ";
      var orderby = param.OrderByDesc ? "ORDER BY id DESC " : "ORDER BY id ";
      var title  = param.TitleFilter != null && 0 < param.TitleFilter.Length ? "path LIKE '%' || $TITLE || '%' " : "";
      // From and To are bound as text and compared with id, so the range applies to the write time
      // held in id.
      var from   = param.From != null ? "$FROM <= id " : "";
      var to     = param.To   != null ? "id <= $TO " : "";

      // Any of from, to or title triggers WHERE.
      var where = (from.Length != 0 || to.Length != 0 || title.Length != 0) ? "WHERE " : "";
      var cond  = where + from + and(from, to + title) + to + and(to, title) + title;
      // Page counts from 1: ShowNum 20 and Page 2 give LIMIT 20 OFFSET 20.
      var limit = $"LIMIT {param.ShowNum} OFFSET {param.ShowNum * (param.Page - 1)}";
      void bind(SQLiteCommand command) {
        if (title.Length != 0) command.Parameters.AddWithValue("$TITLE", param.TitleFilter);
        if (from.Length != 0) command.Parameters.AddWithValue("$FROM", param.From.ToString());
        if (to.Length != 0) command.Parameters.AddWithValue("$TO", param.To.ToString());
      }
      using (var command = new SQLiteCommand(select + cond + orderby + limit, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          while (reader.Read()) {
            var item = new History(reader);
            list.Add(item);
          }
        }
      }
      select = "SELECT COUNT(*) as count FROM history ";
      int totalNum = 0;
      // The count runs the same cond with the same bind but without LIMIT, so the total covers
      // every match.
      using (var command = new SQLiteCommand(select + cond, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          reader.Read();
          totalNum = (int)reader["count"].GetValue<long>();
        }
      }
      // Ceiling of totalNum / ShowNum: 41 rows at ShowNum 20 give 2 + 1 = 3 pages. Zero rows are
      // reported as MaxPage 1 below.
      int valuePage = totalNum / param.ShowNum;
      valuePage += ((totalNum % param.ShowNum) != 0) ? 1 : 0;

      var result = new ResponseHistoryList {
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
  /// ヒストリ最近一覧の取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetHistoryLatestList(ApiRequest req) {
    var param = Request<RequestHistoryLatestList>(req);
    var list = new List<History>();
    
    try {
      var select = "SELECT * FROM history ";
      var orderby = "ORDER BY id DESC ";
      // Returns only the newest Num rows by id, with no offset and no total count.
      var limit = $"LIMIT {param.Num}";
      using (var command = new SQLiteCommand(select + orderby + limit, Connection)) {
        using (var reader = command.ExecuteReader()) {
          while (reader.Read()) {
            var item = new History(reader);
            list.Add(item);
          }
        }
      }

      var result = new ResponseHistoryLatestList {
        Items = list
      };
      return Response(result);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// ヒストリレコードの取得
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns></returns>
  private static ApiResponse GetHistory(ApiRequest req) {
    try {
      var param = Request<RequestHistory>(req);
      var history = default(History);
      var select = "SELECT * FROM history WHERE path = $PATH";
      using (var command = new SQLiteCommand(select, Connection)) {
        command.Parameters.AddWithValue("$PATH", param.Path);
        using (var reader = command.ExecuteReader()) {
          // HasRows is checked before Read, so an unknown path gives a null value with no error
          // message.
          if (reader.HasRows) {
            reader.Read();
            history = new History(reader);
          }
        }
      }
      return Response(history);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// 最終履歴の取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetHistoryLatest(ApiRequest req) {
    try {
      var history = default(History);
      var select = "SELECT * FROM history ORDER BY id DESC limit 1";
      using (var command = new SQLiteCommand(select, Connection)) {
        using (var reader = command.ExecuteReader()) {
          // Read is called first. On an empty table HasRows is false, so history stays null and
          // the response has no error.
          reader.Read();
          if (reader.HasRows) {
            history = new History(reader);
          }
        }
      }
      return Response(history);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  /// <summary>
  /// ヒストリレコードの削除
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns>削除したビューポイントファイルパス</returns>
  private static ApiResponse DeleteHistory(ApiRequest req) {
    var param = Request<RequestDeleteHistory>(req);
    var errorMessage = default(string);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // Removes every row for the path. On success the request comes back even when nothing
          // matched; on failure it is replaced by null beside the message.
          c.CommandText = "DELETE FROM history WHERE path = $PATH";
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
}
