/*
 * GetInfo reads the single setting row the same way GetSetting does, but it has no try block, so a
 * failed query raises its exception to the caller; InitInfo does nothing.
 */
using D4Viewer.Contract;
using System.Data.SQLite;

namespace D4Viewer.Api;
public static partial class Api {

  public static void InitInfo() {
  }

  /// <summary>
  /// 最近の更新情報取得
  /// </summary>
  /// <param name="req"></param>
  /// <returns></returns>
  private static ApiResponse GetInfo(ApiRequest? req = null) {
    var setting = default(Setting);
    var select = "SELECT * FROM setting";
    using (var command = new SQLiteCommand(select, Connection)) {
      using (var reader = command.ExecuteReader()) {
        reader.Read();
        setting = new Setting(reader);
      }
    }
    return Response(setting);
  }
}
