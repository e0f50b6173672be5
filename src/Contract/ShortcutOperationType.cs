namespace D4Viewer.Contract;

/// <summary>
/// Actions a shortcut can be bound to; existing comments give each one's meaning.
/// </summary>
public enum ShortcutOperationType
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
