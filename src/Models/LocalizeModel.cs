/*
 * Looks up UI captions by LocalizeKey in a static table. It returns the Japanese or English text
 * according to the static Language, which is JP by default and shared by all callers. A string key
 * is first turned into a LocalizeKey by an extension method and then looked up the same way.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using D4Viewer.Extension;
using System.Collections.Generic;

namespace D4Viewer.Models
{
    public static class LocalizeModel
    {
        public static LanguageType Language { get; set; } = LanguageType.JP;

        public static string GetString(LocalizeKey key)
        {
            // A key missing from the table yields an empty string instead of throwing.
            if(!_localzieDic.ContainsKey(key))
            {
                return "";
            }

            // Any language other than JP or EN also yields an empty string.
            switch (LocalizeModel.Language)
            {
                case LanguageType.JP: return _localzieDic[key].JP;
                case LanguageType.EN: return _localzieDic[key].EN;
                default: return "";
            }
        }

        public static string GetString(string key)
        {
            return GetString(key.ToLocalizeKey());
        }

        /// <summary>
        /// The table is public and mutable, so entries added or replaced elsewhere are seen by
        /// every later lookup. Each key maps to one Localize holding both language texts.
        /// </summary>
        public static Dictionary<LocalizeKey, Localize> _localzieDic = new Dictionary<LocalizeKey, Localize>()
        {
            { LocalizeKey.NextFile,             new Localize() { JP = "次のファイル", EN = "Next file"} },
            { LocalizeKey.PrevFile,             new Localize() { JP = "前のファイル", EN = "Previous file"} },
            { LocalizeKey.NextInnerArchive,     new Localize() { JP = "次のインナーアーカイブ", EN = "Next inner archive"} },
            { LocalizeKey.PrevInnerArchive,     new Localize() { JP = "前のインナーアーカイブ", EN = "Previous inner archive"} },
            { LocalizeKey.NextBookmark,         new Localize() { JP = "次のしおり", EN = "Next bookmark"} },
            { LocalizeKey.PrevBookmark,         new Localize() { JP = "前のしおり", EN = "Previous bookmark"} },
            { LocalizeKey.NextPage,             new Localize() { JP = "次のページ", EN = "Next page"} },
            { LocalizeKey.PrevPage,             new Localize() { JP = "前のページ", EN = "Previous page"} },
            { LocalizeKey.NextSinglePage,       new Localize() { JP = "次の１ページ", EN = "Next single page"} },
            { LocalizeKey.PrevSinglePage,       new Localize() { JP = "前の１ページ", EN = "Previous single page"} },
            { LocalizeKey.SwitchingPageDisplay, new Localize() { JP = "単・複表示切替", EN = "Swiching single or double"} },
            { LocalizeKey.TopPage,              new Localize() { JP = "先頭ページ", EN = "Top page"} },
            { LocalizeKey.BottomPage,           new Localize() { JP = "最終ページ", EN = "Bottom page"} },
        };
    }
}
