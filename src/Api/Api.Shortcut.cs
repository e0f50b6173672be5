/*
 * Stores key and mouse bindings in the SQLite table shortcut. Each row is one shortcut type,
 * holding a right and a left binding for keyboard and for mouse, plus a right-only flag for each.
 * CreateShortcutList inserts all rows in one transaction. UpdateShortcutList rewrites the keyboard
 * columns per item and then reads the whole table back. GetShortcutList returns every row.
 * Shortcut objects are flattened to columns here and rebuilt through the Shortcut reader
 * constructor.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {

  /// <summary>
  /// ショートカットテーブルの初期化
  /// </summary>
  public static void InitShortcut() {
    using (var c = new SQLiteCommand(Connection)) {
      // id is the shortcut type name and the primary key, so each type can be stored once.
      c.CommandText = "CREATE TABLE IF NOT EXISTS shortcut(id TEXT PRIMARY KEY,rbk_is_ctrl INTEGER,rbk_is_shift INTEGER,rbk_is_alt INTEGER,rbk_key TEXT NOT NULL,lbk_is_ctrl INTEGER,lbk_is_shift INTEGER,lbk_is_alt INTEGER,lbk_key TEXT NOT NULL,rbk_only INTERGER,rbm_is_ctrl INTEGER,rbm_is_shift INTEGER,rbm_is_alt INTEGER,rbm_key TEXT NOT NULL,lbm_is_ctrl INTEGER,lbm_is_shift INTEGER,lbm_is_alt INTEGER,lbm_key TEXT NOT NULL,rbm_only INTERGER)";
      c.ExecuteNonQuery();
    }
  }

  /// <summary>
  /// ショートカットリストの新規作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成したショートカットリスト</returns>
  private static ApiResponse CreateShortcutList(ApiRequest req) {
    var param = Request<RequestCreateShortcutList>(req);
    var errorMessage = default(string);
    var list = new List<Shortcut>();
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // All items go through one command inside one transaction. If any insert fails, for
          // instance for a type already stored, every insert of this call is rolled back and a
          // null list is returned.
          foreach (var item in param.Items) {
            var kr = item.Keyboard.RightBinding;
            var kl = item.Keyboard.LeftBinding;
            // The type and the keys are stored by their ToString names; the modifier and
            // right-only flags are stored as 1 or 0.
            var id    = item.Type.ToString();
            var krisc = kr.IsCtrl  ? 1 : 0;
            var krss  = kr.IsShift ? 1 : 0;
            var krsa  = kr.IsAlt   ? 1 : 0;
            var kr1   = kr.Key.ToString();
            var klisc = kl.IsCtrl  ? 1 : 0;
            var klss  = kl.IsShift ? 1 : 0;
            var klsa  = kl.IsAlt   ? 1 : 0;
            var kl1   = kl.Key.ToString();
            var kro = item.Keyboard.RightOnly ? 1 : 0;
            
            var mr = item.Mouse.RightBinding;
            var ml = item.Mouse.LeftBinding;
            var mrisc = mr.IsCtrl  ? 1 : 0;
            var mrss  = mr.IsShift ? 1 : 0;
            var mrsa  = mr.IsAlt   ? 1 : 0;
            var mr1   = mr.Key.ToString();
            var mlisc = ml.IsCtrl  ? 1 : 0;
            var mlss  = ml.IsShift ? 1 : 0;
            var mlsa  = ml.IsAlt   ? 1 : 0;
            var ml1   = ml.Key.ToString();
            var mro = item.Mouse.RightOnly ? 1 : 0;

            // All values are written into the SQL text as literals; no parameters are bound.
            c.CommandText =
              "INSERT INTO shortcut(id, rbk_is_ctrl, rbk_is_shift, rbk_is_alt, rbk_key, lbk_is_ctrl, lbk_is_shift, lbk_is_alt, lbk_key, rbk_only, rbm_is_ctrl, rbm_is_shift, rbm_is_alt, rbm_key, lbm_is_ctrl, lbm_is_shift, lbm_is_alt, lbm_key, rbm_only)"
            + $" values('{id}', {krisc}, {krss}, {krsa}, '{kr1}', "
            + $"{klisc}, {klss}, {klsa}, '{kl1}', {kro},"
            + $"{mrisc}, {mrss}, {mrsa}, '{mr1}', "
            + $"{mlisc}, {mlss}, {mlsa}, '{ml1}', {mro})";
            c.ExecuteNonQuery();
          }
        }
        transaction?.Commit();
        // On success the request's items are returned as they are, not read back from the table.
        // An empty Items list inserts nothing and returns an empty list.
        list = param.Items;
      } catch (Exception e) {
        transaction?.Rollback();
        list = null;
        errorMessage = e.Message;
      }
    }

    return Response(list, errorMessage);
  }

  /// <summary>
  /// ショートカットリストの更新
  /// </summary>
  /// <param name="req"></param>
  /// <returns>更新後のショートカットリスト</returns>
  private static ApiResponse UpdateShortcutList(ApiRequest req) {
    var param = Request<RequestUpdateShortcutList>(req);
    var errorMessage = default(string);
    var list = new List<Shortcut>();
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          foreach (var item in param.Items) {
            var kr = item.Keyboard.RightBinding;
            var kl = item.Keyboard.LeftBinding;
            var id    = item.Type.ToString();
            var krisc = kr.IsCtrl  ? 1 : 0;
            var krss  = kr.IsShift ? 1 : 0;
            var krsa  = kr.IsAlt   ? 1 : 0;
            var kr1   = kr.Key.ToString();
            var klisc = kl.IsCtrl  ? 1 : 0;
            var klss  = kl.IsShift ? 1 : 0;
            var klsa  = kl.IsAlt   ? 1 : 0;
            var kl1   = kl.Key.ToString();
            var kro = item.Keyboard.RightOnly ? 1 : 0;

            // Only the keyboard columns are set, so the mouse columns keep their stored values. A
            // type with no row updates nothing and raises no error.
            c.CommandText =
              $"UPDATE shortcut SET id='{id}', "
            + $"rbk_is_ctrl={krisc}, rbk_is_shift={krss}, rbk_is_alt={krsa}, rbk_key='{kr1}', "
            + $"lbk_is_ctrl={klisc}, lbk_is_shift={klss}, lbk_is_alt={klsa}, lbk_key='{kl1}', "
            + $"rbk_only={kro} WHERE id = '{id}'";

            c.ExecuteNonQuery();
          }
        }
        // The commit comes before the read-back, so the returned rows include this call's changes.
        transaction?.Commit();

        // Returns the whole table, including types that were not in the request.
        var select = "SELECT * FROM shortcut";
        using (var command = new SQLiteCommand(select, Connection)) {
          using (var reader = command.ExecuteReader()) {
            if (reader.HasRows) {
              while (reader.Read()) {
                var item = new Shortcut(reader);
                list!.Add(item);
              }
            }
          }
        }
      } catch (Exception e) {
        // A read that fails after commit finds the transaction already closed, so only an open
        // one is rolled back; the error is reported with a null list.
        if (transaction?.Connection != null) {
          transaction.Rollback();
        }
        list = null;
        errorMessage = e.Message;
      }
    }

    return Response(list, errorMessage);
  }


  /// <summary>
  /// ショートカットリストの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetShortcutList(ApiRequest req) {
    var list = new List<Shortcut>();
    try {
      var select = "SELECT * FROM shortcut";
      using (var command = new SQLiteCommand(select, Connection)) {
        using (var reader = command.ExecuteReader()) {
          // An empty table gives an empty list, not null.
          if (reader.HasRows) {
            while (reader.Read()) {
              var item = new Shortcut(reader);
              list.Add(item);
            }
          }
        }
      }
      return Response(list);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }
}
