/*
 * Holds the viewer's settings as a single row of the SQLite table setting, read and written
 * through the shared Connection. InitSetting creates the table and seeds a default row when it
 * finds none, so GetSetting has a row to read. UpdateSetting overwrites that row from a Setting
 * sent by the caller.
 */
using System;
using System.Windows.Forms;
using D4Viewer.Contract;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  /// <summary>
  /// 設定テーブルの初期化
  /// </summary>
  public static void InitSetting() {
    using (var c = new SQLiteCommand(Connection)) {
      c.CommandText = "CREATE TABLE IF NOT EXISTS setting(x INTERGER NOT NULL,y INTERGER NOT NULL,w INTERGER NOT NULL,h INTERGER NOT NULL,single INTERGER NOT NULL,dir INTERGER NOT NULL,inner_archive INTERGER NOT NULL,match_digit INTERGER NOT NULL,theme_type TEXT,mode INTERGER NOT NULL,circulation INTERGER NOT NULL,folder_skip INTERGER NOT NULL)";
      c.ExecuteNonQuery();
      // This reader only checks whether a row exists. It is closed before the same command object
      // is reused for the insert.
      c.CommandText = "SELECT * FROM setting";
      var r = c.ExecuteReader();
      var stepCount = r.StepCount;
      r.Close();
      if (stepCount == 0) {
        // The default window is three quarters of the primary screen, truncated to int: a 1920 by
        // 1080 screen gives w 1440 and h 810.
        var winW = (int)(Screen.PrimaryScreen!.Bounds.Width  * 0.75);
        var winH = (int)(Screen.PrimaryScreen!.Bounds.Height * 0.75);
        // 初期値で設定ファイルに書き込んでおく
        c.CommandText =
          "INSERT INTO setting(x, y, w, h, single, dir, inner_archive, match_digit, theme_type, mode, circulation, folder_skip)"
        + $" values(0, 0, {winW}, {winH}, {1}, {1}, {1}, {1}, 'Default', 0, 0, 0)";
        c.ExecuteNonQuery();
      }
    }
  }
  
  /// <summary>
  /// 設定の取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetSetting(ApiRequest? req = null) {
    var setting = default(Setting);
    try {
      var select = "SELECT * FROM setting";
      using (var command = new SQLiteCommand(select, Connection)) {
        using (var reader = command.ExecuteReader()) {
          reader.Read();
          setting = new Setting(reader);
        }
      }
    } catch (Exception) {}

    return Response(setting);
  }

  /// <summary>
  /// 設定の更新
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse UpdateSetting(ApiRequest req) {
    var setting = Request<Setting>(req)!;
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // There is no WHERE clause, so the statement sets every row; InitSetting seeds only one.
          c.CommandText =
            "UPDATE setting"
          + $" SET x = $X"
          + $", y = $Y"
          + $", w = $W"
          + $", h = $H"
          + $", single = $SINGLE"
          + $", dir = $DIR"
          + $", inner_archive = $INNER_ARCHIVE"
          + $", match_digit = $MATCH_DIGIT"
          + $", theme_type = $THEME_TYPE"
          + $", mode = $MODE"
          + $", circulation = $CIRCULATION"
          + $", folder_skip = $FOLDER_SKIP";

          c.Parameters.AddWithValue("$X", setting.X);
          c.Parameters.AddWithValue("$Y", setting.Y);
          c.Parameters.AddWithValue("$W", setting.W);
          c.Parameters.AddWithValue("$H", setting.H);
          c.Parameters.AddWithValue("$SINGLE", setting.Single);
          c.Parameters.AddWithValue("$DIR", setting.Dir);
          c.Parameters.AddWithValue("$INNER_ARCHIVE", setting.InnerArchive);
          c.Parameters.AddWithValue("$MATCH_DIGIT", setting.MatchDigit);
          c.Parameters.AddWithValue("$THEME_TYPE", setting.ThemeType);
          // Booleans are stored as 1 or 0, and IsDark goes into the column mode.
          c.Parameters.AddWithValue("$MODE", setting.IsDark ? 1 : 0);
          c.Parameters.AddWithValue("$CIRCULATION", setting.IsCirculation ? 1 : 0);
          c.Parameters.AddWithValue("$FOLDER_SKIP", setting.FolderSkip ? 1 : 0);
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception) {
        // A failed update is rolled back, but the requested setting is still returned below
        // without an error message.
        transaction?.Rollback();
      }
    }

    return Response(setting);
  }
}
