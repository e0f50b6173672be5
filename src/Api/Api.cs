/*
 * Routes calls from the UI to handler methods by route string and owns the SQLite connection that
 * every handler shares. Init has to be called first: it stores the connection and creates each
 * table, seeding the setting row. Call then looks the route up in a fixed table, wraps the
 * argument in an ApiRequest and runs the handler. Handlers unwrap the argument with Request<T> and
 * build their result with Response.
 */
using System;
using System.Collections.Generic;
using D4Viewer.Contract;
using D4Viewer.Extension;
using System.Data.SQLite;

namespace D4Viewer.Api;

public static partial class Api {
  /// <summary>SQLite接続クラス</summary>
  public static SQLiteConnection? Connection { get; private set; }
  
  /// <summary>Apiテーブル</summary>
  private static Dictionary<string, Func<ApiRequest, ApiResponse>> _apiTable = new() {
    { "setting",              GetSetting            },
    { "setting/update",       UpdateSetting         },
    { "history/create",       CreateHistory         },
    { "history",              GetHistory            },
    { "history/latest",       GetHistoryLatest      },
    { "history/list",         GetHistoryList        },
    { "history/latest/list",  GetHistoryLatestList  },
    { "history/delete",       DeleteHistory         },
    { "favorite/create",      CreateFavorite        },
    { "favorite/delete",      DeleteFavorite         },
    { "favorite",             GetFavorite           },
    { "favorite/list",        GetFavoriteList       },
    { "bookmark/create",      CreateBookmark        },
    { "bookmark/delete/all",  DeleteBookmarkAll     },
    { "bookmark/delete",      DeleteBookmark        },
    { "bookmark",             GetBookmark           },
    { "bookmark/list",        GetBookmarkList       },
    { "bookmark/list/target", GetTargetBookmarkList },
    { "review/create",        CreateReview          },
    { "review/update",        UpdateReview          },
    { "review/delete",        DeleteReview          },
    { "review",               GetReview             },
    { "review/list",          GetReviewList         },
    { "shortcut/list",        GetShortcutList       },
    { "shortcut/create/list", CreateShortcutList    },
    { "shortcut/update/list", UpdateShortcutList    },
    { "theme",                GetTheme              },
    { "theme/create",         CreateTheme           },
    { "theme/update",         UpdateTheme           },
  } ;

  /// <summary>
  /// Connection is assigned first because every Init step uses it. Tables are created only if
  /// missing, so calling Init again on the same database keeps the stored rows.
  /// </summary>
  public static void Init(SQLiteConnection? connection) {
    Connection = connection;
    InitSetting();
    InitHistory();
    InitFavorite();
    InitBookmark();
    InitReview();
    InitTheme();
    InitShortcut();
  }

  /// <summary>
  /// リクエスト生成
  /// </summary>
  /// <param name="url">リクエスト先URL</param>
  /// <param name="req">リクエストオブジェクト</param>
  /// <returns>リクエスト情報</returns>
  public static ApiRequest Request(string url, object? req)
    => new ApiRequest(url, req);

  /// <summary>
  /// リクエストのデシリアライズ
  /// </summary>
  /// <typeparam name="T">デシリアライズするオブジェクトの型</typeparam>
  /// <param name="req">リクエスト情報</param>
  /// <returns>デシリアライズされたリクエストオブジェクト</returns>
  public static T? Request<T>(ApiRequest req) where T : class {
    // A request with no value yields null without a cast.
    if (req.Value == null) {
      return null;
    }
    // A plain cast of the stored object with no conversion, so a value of another type throws
    // InvalidCastException.
    return (T)req.Value;
  }


  /// <summary>
  /// レスポンス作成
  /// </summary>
  /// <param name="value">レスポンスの値</param>
  /// <param name="errorMessage">エラーメッセージ</param>
  /// <returns>レスポンス情報</returns>
  public static ApiResponse Response(object? value, string? errorMessage = null)
    => new ApiResponse(errorMessage) {
      Value = value
    };

  
  /// <summary>
  /// レスポンスのデシリアライズ
  /// </summary>
  /// <typeparam name="T">デシリアライズするオブジェクトの型</typeparam>
  /// <param name="response">レスポンス情報</param>
  /// <returns>デシリアライズされたレスポンスオブジェクト</returns>
  public static T? Response<T>(ApiResponse response) where T : class {
    // A response that is not a success yields null and its value is not examined.
    if (!response.IsSuccess) {
      return null;
    }
    return (T)response.Value!;
  }

  /// <summary>
  /// UIからのAPI要求を処理します。
  /// </summary>
  /// <param name="url">APIのURL</param>
  /// <param name="param">リクエストオブジェクト</param>
  /// <returns>APIレスポンス</returns>
  public static ApiResponse Call(string url, object? param = null) {
    try {
      // Routes must match exactly, so "favorite" and "favorite/list" are separate entries. An
      // unknown route returns a response with an error message instead of throwing.
      if (_apiTable.ContainsKey(url)) {
        return _apiTable[url].Invoke(Request(url, param));
      } else {
        return new ApiResponse($"Api [${url}] は存在しません");
      }
    } catch (Exception) {
      // Exceptions from a handler reach the caller unchanged. Handlers that catch their own errors
      // return them inside the response instead.
      throw;
    }
  }
}
