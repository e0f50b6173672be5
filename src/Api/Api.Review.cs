/*
 * Stores one review per item in the SQLite table review, keyed by the path given in requests, with
 * a title, score, comment and creation and update time strings. Create writes both times with the
 * same value. Update rewrites only score, comment and update_at. The list query filters and orders
 * by update_at. Each write runs in its own transaction on the shared Connection and returns the
 * caught message on failure; reads return a null value with the message.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  /// <summary>
  /// 評価の初期化
  /// </summary>
  public static void InitReview() {
    using (var c = new SQLiteCommand(Connection)) {
      // id holds the item path sent as Path in requests; score defaults to 0.
      c.CommandText = "CREATE TABLE IF NOT EXISTS review(id TEXT PRIMARY KEY,title TEXT,score INTEGER NOT NULL DEFAULT 0,comment TEXT,create_at TEXT,update_at TEXT)";
      c.ExecuteNonQuery();
    }
  }

  /// <summary>
  /// 評価の作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成した評価</returns>
  private static ApiResponse CreateReview(ApiRequest req) {
    var param = Request<RequestCreateReview>(req);
    var errorMessage = default(string);
    var review = default(Review);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        // One timestamp fills both create_at and update_at, so a fresh review has equal times.
        var createAt = DateTime.Now.ToD4String();
        using (var c = Connection?.CreateCommand()) {
          c.CommandText =
            "INSERT INTO review(id, title, score, comment, create_at, update_at)"
          + $" values($PATH, $TITLE, {param.Score}, $COMMENT, '{createAt}', '{createAt}')";
          c.Parameters.AddWithValue("$PATH", param.Path);
          c.Parameters.AddWithValue("$TITLE", param.Title ?? "");
          c.Parameters.AddWithValue("$COMMENT", param.Comment ?? "");
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
        // The returned Review keeps the request's Title and Comment as sent, null included, while
        // the row holds empty strings. On failure this line is never reached, so review stays
        // null.
        review = new Review(param.Path, param.Title, param.Score, param.Comment, createAt, createAt);
      } catch (Exception e) {
        transaction?.Rollback();
        param = null;
        errorMessage = e.Message;
      }
    }

    return Response(review, errorMessage);
  }

  /// <summary>
  /// 評価の更新
  /// </summary>
  /// <param name="req"></param>
  /// <returns>更新した評価</returns>
  private static ApiResponse UpdateReview(ApiRequest req) {
    var param = Request<RequestUpdateReview>(req);
    var errorMessage = default(string);
    var review = default(Review);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        // Title and create_at are not changed by this statement.
        var updateAt = DateTime.Now.ToD4String();
        using (var c = Connection?.CreateCommand()) {
          c.CommandText =
            $"UPDATE review SET score = {param.Score}, comment = $COMMENT, update_at = '{updateAt}' "
          + "WHERE id = $PATH";
          c.Parameters.AddWithValue("$COMMENT", param.Comment ?? "");
          c.Parameters.AddWithValue("$PATH", param.Path);
          // A path with no row updates nothing and raises no error, so a Review is still returned.
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
        // Title and CreateAt come from the request, not from the stored row.
        review = new Review(param.Path, param.Title, param.Score, param.Comment, param.CreateAt, updateAt);
      } catch (Exception e) {
        transaction?.Rollback();
        review = null;
        errorMessage = e.Message;
      }
    }

    return Response(review, errorMessage);
  }

  /// <summary>
  /// 評価の削除
  /// </summary>
  /// <param name="req">ビューポイントファイルパス</param>
  /// <returns>削除したビューポイントファイルパス</returns>
  private static ApiResponse DeleteReview(ApiRequest req) {
    var param = Request<RequestDeleteReview>(req);
    var errorMessage = default(string);
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // On success the request is returned whether or not a row matched; on failure it is
          // replaced by null beside the message.
          c.CommandText = "DELETE FROM review WHERE id = $PATH";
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
  /// 評価リストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetReviewList(ApiRequest req) {
    var param = Request<RequestReviewList>(req);
    var list = new List<Review>();
    try {
      string and(string s1, string s2) => s1.Length != 0 && s2.Length != 0 ? $"AND " : "";
      var select = "SELECT * FROM review ";
      var orderby = param.OrderByDesc ? "ORDER BY update_at DESC " : "ORDER BY update_at ";
      // A ScoreFilter of 0 or less drops the score condition. A positive value is embedded as a
      // literal, which is why bind adds no score parameter.
      var score  = 0 < param.ScoreFilter ? $"score == {param.ScoreFilter} " : "";
      // The title filter matches the review title, not the path.
      var title  = param.TitleFilter != null && 0 < param.TitleFilter.Length ? "title LIKE '%' || $TITLE || '%' " : "";
      var from   = param.From != null ? "$FROM <= update_at " : "";
      var to     = param.To   != null ? "update_at <= $TO " : "";

      // WHERE is emitted for any of from, to, score or title.
      var where = (from.Length != 0 || to.Length != 0 || score.Length != 0 || title.Length != 0) ? "WHERE " : "";
      // Each and() inserts "AND " only between two present fragments. Example: From, ScoreFilter 3
      // and TitleFilter set, To null: from, "AND ", score, "AND ", title gives WHERE $FROM <=
      // update_at AND score == 3 AND title LIKE ...
      var cond  = where + from + and(from, to + score + title) + to + and(to, score) + score + and(to + score, title) + title;
      // Page counts from 1: ShowNum 5 and Page 2 give LIMIT 5 OFFSET 5.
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
            var item = new Review(reader);
            list.Add(item);
          }
        }
      }

      select = "SELECT COUNT(*) as count FROM review ";
      int totalNum = 0;
      // Same cond and same bind as the page query, without LIMIT, so the total counts every
      // matching review.
      using (var command = new SQLiteCommand(select + cond, Connection)) {
        bind(command);
        using (var reader = command.ExecuteReader()) {
          reader.Read();
          totalNum = (int)reader["count"].GetValue<long>();
        }
      }
      // Ceiling division: 7 rows at ShowNum 5 give 1 + 1 = 2 pages. A ShowNum of 0 throws and ends
      // up as an error response.
      int valuePage = totalNum / param.ShowNum;
      valuePage += ((totalNum % param.ShowNum) != 0) ? 1 : 0;

      var result = new ResponseReviewList {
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
  /// 評価の取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetReview(ApiRequest req) {
    try {
      var param = Request<RequestReview>(req);
      var review = default(Review);
      var select = "SELECT * FROM review WHERE id = $PATH";
      using (var command = new SQLiteCommand(select, Connection)) {
        command.Parameters.AddWithValue("$PATH", param.Path);
        using (var reader = command.ExecuteReader()) {
          // An unknown path leaves review null, with no error message.
          if (reader.HasRows) {
            reader.Read();
            review = new Review(reader);
          }
        }
      }
      return Response(review);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }

  
}
