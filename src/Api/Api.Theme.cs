/*
 * Stores a custom color theme in the SQLite table theme. It holds a light and a dark variant, each
 * with five colors (foreground, weaker foreground, control, background and gauge), and each color
 * split into red, green and blue columns. CreateTheme inserts the row under the id 'Custom',
 * UpdateTheme rewrites the colors, and GetTheme returns the first row found. The Theme in a
 * request is flattened into 30 numbers in the table's column order.
 */
using System;
using D4Viewer.Contract;
using static D4Viewer.Contract.Theme;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {
  /// <summary>
  /// テーマテーブルの初期化
  /// </summary>
  public static void InitTheme() {
    using (var c = new SQLiteCommand(Connection)) {
      c.CommandText = "CREATE TABLE IF NOT EXISTS theme("
       // ID(Defaultを除いた内部名)
       + "id text PRIMARY KEY"
       // ライトテーマ色
       // 前景色
       + ",l_fore_r INTERGER NOT NULL"
       + ",l_fore_g INTERGER NOT NULL"
       + ",l_fore_b INTERGER NOT NULL"
       // 前景色(弱)
       + ",l_fore2_r INTERGER NOT NULL"
       + ",l_fore2_g INTERGER NOT NULL"
       + ",l_fore2_b INTERGER NOT NULL"
       // コントロール色
       + ",l_ctrl_r INTERGER NOT NULL"
       + ",l_ctrl_g INTERGER NOT NULL"
       + ",l_ctrl_b INTERGER NOT NULL"
       // 背景色
       + ",l_back_r INTERGER NOT NULL"
       + ",l_back_g INTERGER NOT NULL"
       + ",l_back_b INTERGER NOT NULL"
       // ゲージ色
       + ",l_guage_r INTERGER NOT NULL"
       + ",l_guage_g INTERGER NOT NULL"
       + ",l_guage_b INTERGER NOT NULL"
       // ダークテーマ色
       // 前景色
       + ",d_fore_r INTERGER NOT NULL"
       + ",d_fore_g INTERGER NOT NULL"
       + ",d_fore_b INTERGER NOT NULL"
       // 前景色(弱)
       + ",d_fore2_r INTERGER NOT NULL"
       + ",d_fore2_g INTERGER NOT NULL"
       + ",d_fore2_b INTERGER NOT NULL"
       // コントロール色
       + ",d_ctrl_r INTERGER NOT NULL"
       + ",d_ctrl_g INTERGER NOT NULL"
       + ",d_ctrl_b INTERGER NOT NULL"
       // 背景色
       + ",d_back_r INTERGER NOT NULL"
       + ",d_back_g INTERGER NOT NULL"
       + ",d_back_b INTERGER NOT NULL"
       // ゲージ色
       + ",d_guage_r INTERGER NOT NULL"
       + ",d_guage_g INTERGER NOT NULL"
       + ",d_guage_b INTERGER NOT NULL)"
       ;
      c.ExecuteNonQuery();
    }
  }
  
  
  /// <summary>
  /// テーマの取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetTheme(ApiRequest req) {
    try {
      var theme = default(Theme);
      var select = "SELECT * FROM theme";
      using (var command = new SQLiteCommand(select, Connection)) {
        using (var reader = command.ExecuteReader()) {
          // An empty table yields a null theme with no error message.
          if (reader.HasRows) {
            reader.Read();
            // Only the first row is read; any further rows are ignored.
            theme = new Theme(reader);
          }
        }
      }
      return Response(theme);
    } catch (Exception e) {
      return Response(null, e.Message);
    }
  }
  /// <summary>
  /// テーマの新規作成
  /// </summary>
  /// <param name="req"></param>
  /// <returns>作成したテーマ</returns>
  private static ApiResponse CreateTheme(ApiRequest req) {
    var param = Request<RequestCreateTheme>(req);
    var errorMessage = default(string);
    // On success the Theme from the request is returned as it was sent, not read back from the
    // table.
    var theme = param.Theme;
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // id is always 'Custom', so a second create hits the primary key, is rolled back, and
          // the response holds a null theme with the error. A null Theme in the request throws
          // while this text is built and takes the same path. The color components go in as
          // literal numbers.
          c.CommandText =
            "INSERT INTO theme(id, l_fore_r, l_fore_g, l_fore_b, l_fore2_r, l_fore2_g, l_fore2_b, l_ctrl_r, l_ctrl_g, l_ctrl_b, l_back_r, l_back_g, l_back_b, l_guage_r, l_guage_g, l_guage_b, d_fore_r, d_fore_g, d_fore_b, d_fore2_r, d_fore2_g, d_fore2_b, d_ctrl_r, d_ctrl_g, d_ctrl_b, d_back_r, d_back_g, d_back_b, d_guage_r, d_guage_g, d_guage_b)" +
              $" values('Custom', " +
              // ライト
              $"{theme!.ForeColorL.R}, {theme.ForeColorL.G}, {theme.ForeColorL.B}, " +
              $"{theme.Fore2ColorL.R}, {theme.Fore2ColorL.G}, {theme.Fore2ColorL.B}, " +
              $"{theme.ControlColorL.R}, {theme.ControlColorL.G}, {theme.ControlColorL.B}, " +
              $"{theme.BackColorL.R}, {theme.BackColorL.G}, {theme.BackColorL.B}, " +
              $"{theme.GuageColorL.R}, {theme.GuageColorL.G}, {theme.GuageColorL.B}, " +
              // ダーク
              $"{theme.ForeColorD.R}, {theme.ForeColorD.G}, {theme.ForeColorD.B}, " +
              $"{theme.Fore2ColorD.R}, {theme.Fore2ColorD.G}, {theme.Fore2ColorD.B}, " +
              $"{theme.ControlColorD.R}, {theme.ControlColorD.G}, {theme.ControlColorD.B}, " +
              $"{theme.BackColorD.R}, {theme.BackColorD.G}, {theme.BackColorD.B}, " +
              $"{theme.GuageColorD.R}, {theme.GuageColorD.G}, {theme.GuageColorD.B})";
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception e) {
        transaction?.Rollback();
        theme = null;
        errorMessage = e.Message;
      }
    }
    // The wrapper is built even on failure; it then carries a null theme beside the message.
    var response = new ResponseCreateTheme(theme);
    return Response(response, errorMessage);
  }

  /// <summary>
  /// テーマの更新
  /// </summary>
  /// <param name="req"></param>
  /// <returns>更新したテーマ</returns>
  private static ApiResponse UpdateTheme(ApiRequest req) {
    var param = Request<RequestUpdateTheme>(req);
    var errorMessage = default(string);
    var theme = param.Theme;
    using (var transaction = Connection?.BeginTransaction()) {
      try {
        using (var c = Connection?.CreateCommand()) {
          // There is no WHERE clause, so every row in theme gets these colors. On an empty table
          // nothing changes and no error is raised, yet the theme is returned.
          c.CommandText =
            "UPDATE theme SET " +
            // ライト
            $"l_fore_r = {theme!.ForeColorL.R}, l_fore_g = {theme.ForeColorL.G}, l_fore_b = {theme.ForeColorL.B}, " +
            $"l_fore2_r = {theme.Fore2ColorL.R}, l_fore2_g = {theme.Fore2ColorL.G}, l_fore2_b = {theme.Fore2ColorL.B}, " +
            $"l_ctrl_r = {theme.ControlColorL.R}, l_ctrl_g = {theme.ControlColorL.G}, l_ctrl_b = {theme.ControlColorL.B}, " +
            $"l_back_r = {theme.BackColorL.R}, l_back_g = {theme.BackColorL.G}, l_back_b = {theme.BackColorL.B}, " +
            $"l_guage_r = {theme.GuageColorL.R}, l_guage_g = {theme.GuageColorL.G}, l_guage_b = {theme.GuageColorL.B}, " +
            // ダーク
            $"d_fore_r = {theme.ForeColorD.R}, d_fore_g = {theme.ForeColorD.G}, d_fore_b = {theme.ForeColorD.B}, " +
            $"d_fore2_r = {theme.Fore2ColorD.R}, d_fore2_g = {theme.Fore2ColorD.G}, d_fore2_b = {theme.Fore2ColorD.B}, " +
            $"d_ctrl_r = {theme.ControlColorD.R}, d_ctrl_g = {theme.ControlColorD.G}, d_ctrl_b = {theme.ControlColorD.B}, " +
            $"d_back_r = {theme.BackColorD.R}, d_back_g = {theme.BackColorD.G}, d_back_b = {theme.BackColorD.B}, " +
            $"d_guage_r = {theme.GuageColorD.R}, d_guage_g = {theme.GuageColorD.G}, d_guage_b = {theme.GuageColorD.B}";
          c.ExecuteNonQuery();
        }
        transaction?.Commit();
      } catch (Exception e) {
        transaction?.Rollback();
        theme = null;
        errorMessage = e.Message;
      }
    }
    // On failure the wrapper holds a null theme next to the error message.
    var response = new ResponseUpdateTheme(theme);
    return Response(response, errorMessage);
  }
}
