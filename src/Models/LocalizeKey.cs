namespace D4Viewer.Models;

/// <summary>
/// Members mirror ShortcutOperationType one for one, in the same order, so the same name can look
/// up an action's display text.
/// </summary>
public enum LocalizeKey
{
    NextFile,                   // 次ファイルへ
    PrevFile,                   // 前ファイルへ
    NextInnerArchive,           // 次インナーアーカイブへ
    PrevInnerArchive,           // 前インナーアーカイブへ
    NextBookmark,               // 次ブックマークへ
    PrevBookmark,               // 前ブックマークへ
    NextPage,                   // 次ページへ
    PrevPage,                   // 前ページへ
    NextSinglePage,             // 次ページへ(シングル)
    PrevSinglePage,             // 前ページへ(シングル)
    SwitchingPageDisplay,       // ページ表示を切り替え
    TopPage,                    // 先頭ページへ
    BottomPage,                 // 最終ページへ
}
