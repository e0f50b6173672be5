/*
 * Reads an archive file into one flat, ordered list of image entries and pages through that list
 * one or two images at a time. Create opens the file and passes the archive to Load(IArchive),
 * which keeps only known image and archive extensions, builds zero-padded sort names, orders them,
 * and flattens nested archives by recursing through the Load(IArchiveEntry) and Load(IReader)
 * overloads. The indices where a nested archive or folder starts go into _InnerArchiveEntryPoints.
 * Navigation methods move the shared _page field through ChangeValidPage, ChangeInnerValidPage or
 * ChangeBookmarkValidPage and then render through ShowItem. LoadCache keeps a window of entries
 * around _page cached and evicts the rest, and Dispose cancels any running load through the shared
 * CancellationTokenSource before releasing entries and the file stream.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using SharpCompress.Archives;
using SharpCompress.Readers;
using SharpCompress.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace D4Viewer.Models
{
    /// <summary>
    /// アーカイブファイルを扱います。
    /// </summary>
    internal class Archive : IDisposable
    {
        //ファイルのフィルター
        public static ICollection<string> ValidArchive
        {
            get
            {
                // Returns the static set itself, not a copy, so anything added or removed through
                // this property also changes which extensions Load treats as nested archives.
                return _validArchive;
            }
        }

        /// <summary>
        /// ローディング状態
        /// </summary>
        public LoadingStatus Status { get; set; } = LoadingStatus.Empty;
        /// <summary>
        /// エントリ数
        /// </summary>
        public int EntriesCount
        {
            get
            {
                return _entries.Count;
            }
        }
        /// <summary>
        /// エントリがあるか
        /// </summary>
        public bool HasEntry
        {
            get
            {
                // True as soon as one image entry has been added, so it can already be true while
                // Status is still Loading.
                return 0 < _entries.Count;
            }
        }
        /// <summary>
        /// アーカイブ名
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 現在のページ
        /// </summary>
        public int Page
        {
            get
            {
                return _page;
            }
        }
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return _dispose;
            }
        }
        /// <summary>
        /// エラー状態か
        /// </summary>
        public bool IsError { get; private set; } = false;

        // ファイル拡張子とアーカイブかどうか
        private static HashSet<string> _validArchive = [ ".zip", ".rar", ".tar", ".gzip", ".epub", ".cbz" ];
        /// <summary>
        /// Lookup of lower-cased extensions that Load keeps; any entry whose extension is not a key
        /// here is ignored. Archive extensions also appear in _validArchive, which is what actually
        /// decides recursion.
        /// </summary>
        private static Dictionary<string, bool> _validExt = new Dictionary<string, bool> {
            { ".jpg", false },
            { ".jpeg", false },
            { ".png", false },
            { ".bmp", false },
            { ".gif", false },
            { ".zip", true },
            { ".rar", true },
            { ".tar", true },
            { ".gzip", true },
            { ".epub", true },
            { ".cbz", true },
        };

        /// <summary>
        /// Index into _entries of the page shown first; in two-page mode the spread is _page and
        /// _page + 1.
        /// </summary>
        protected int _page;                                // 現在ページ
        /// <summary>
        /// Held open after Create returns and released only by Close or Dispose.
        /// </summary>
        protected FileStream _stream;                       // ファイルストリーム
        /// <summary>
        /// Flat list of image entries from the outer archive and every nested archive, in display
        /// order; all page numbers index into it.
        /// </summary>
        private List<EntryItem> _entries = [];             // アーカイブエントリ
        /// <summary>
        /// Indices into _entries where a nested archive or, with folderSkip, a new folder begins;
        /// used by ChangeInnerValidPage to jump between sections.
        /// </summary>
        private List<int> _InnerArchiveEntryPoints = [];    // 内部アーカイブのエントリ
        /// <summary>
        /// Entries whose cache is currently loaded, so LoadCache can find and clear those outside
        /// the current window.
        /// </summary>
        private List<EntryItem> _cacheItem = [];           // キャッシュ読み込みされたエントリ
        /// <summary>
        /// One source per instance; a CancellationTokenSource cannot be reset, so once Cancel or
        /// Dispose has run, every later Load on this instance sees cancellation.
        /// </summary>
        private CancellationTokenSource _cts;               // 読み込みキャンセルトークン
        private bool _dispose;                              // 破棄済み？

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Archive()
        {
            Status = LoadingStatus.Empty;
            // Create reads _cts.Token, so this must exist before Create is called; after Dispose
            // it is null.
            _cts = new CancellationTokenSource();
            _dispose = false;
            IsError = false;
        }
        /// <summary>
        /// 読み込みキャンセル
        /// </summary>
        public void Cancel()
        {
            // The running Load checks the token between entries, so cancellation takes effect at
            // the next check rather than mid-copy.
            _cts?.Cancel();
        }
        /// <summary>
        /// ファイルからアーカイブの読み込み
        /// </summary>
        /// <param name="name"></param>
        /// <param name="innerArchive"></param>
        /// <param name="matchDigit"></param>
        /// <param name="page"></param>
        public void Create( string name, bool innerArchive, bool matchDigit, bool folderSkip, int page = 0 )
        {
            Name = name;
            _page = page;

            // ファイルストリームからアーカイブ読み込み
            try
            {
                // The stream is stored in a field so Close and Dispose can release it later.
                _stream = File.OpenRead(name);
                using IArchive archive = ArchiveFactory.Open(_stream);
                // Load runs synchronously on the calling thread; Cancel from another thread is
                // what stops it early.
                Load(archive, innerArchive, matchDigit, folderSkip, _cts.Token);
            } catch (Exception)
            {
                // Any failure after cancellation is treated as the expected result of cancelling
                // and swallowed; otherwise the exception propagates to the caller unchanged.
                if (!_cts.Token.IsCancellationRequested)
                {
                    throw;
                }
                return;
            }
        }
        /// <summary>
        /// ファイル読み込みを閉じる
        /// </summary>
        public void Close()
        {
            // Assumes Create has run; _stream is null before that.
            _stream.Dispose();
        }
        /// <summary>
        /// アーカイブファイルの各処理 IArchive
        /// </summary>
        /// <param name="archive"></param>
        /// <param name="innerArchive"></param>
        /// <param name="matchDigit"></param>
        public void Load(IArchive archive, bool innerArchive, bool matchDigit, bool folderSkip, CancellationToken token)
        {
            // First pass collects and renames entries in archive order; second pass sorts them and
            // either recurses into nested archives or appends images to _entries.
            try
            {
                // Converted names of the first kept entry seen in each new folder, in archive
                // order; the second pass uses them to mark folder starts.
                var skipList = new List<string>();

                // Only this overload updates Status; the nested overloads leave it as Loading
                // until the whole outer load finishes.
                Status = LoadingStatus.Loading;
                // 数字でソートするための構造体リスト
                var lists = new List<MatchDigitItem>();

                // アーカイブエントリ取得
                string nameFolder = "";
                // Directory of the current entry, compared with nameFolder (the last folder seen)
                // to detect a folder change.
                string nameFolder2 = "";
                foreach (IArchiveEntry entry in archive.Entries)
                {
                    if (folderSkip)
                    {
                        // Read for every entry, including ones later rejected by extension, so a
                        // folder containing no kept files still updates nameFolder2.
                        nameFolder2 = Path.GetDirectoryName(entry.Key)!;
                    }

                    // 画像フォーマット、アーカイブフォーマット以外は除外
                    string ext = Path.GetExtension(entry.Key).ToLower();
                    // Both images and nested archives pass this check, so nested archives also get
                    // a padded name and a sort position.
                    if (_validExt.ContainsKey(ext))
                    {
                        // 数字の抽出とソートのため、数字の桁数を合わせた名前を作成
                        var name = Path.GetFileName(entry.Key);
                        var name_bak = Path.GetFileNameWithoutExtension(name);
                        var dir_ = Path.GetDirectoryName(entry.Key);
                        var name_bak2 = name_bak;
                        // Pads one run of digits to 7 characters so a plain string sort orders
                        // numbers numerically: "p2" becomes "p0000002", which sorts before
                        // "p0000010". Runs longer than 7 digits are left as they are.
                        if (matchDigit)
                        {
                            // "\d+-\d+"マッチング
                            var matchV1 = Regex.Match(name_bak, @"\d+-\d+");
                            // For a range such as "ch1-3", the whole "1-3" is replaced by only the
                            // trailing number padded, giving "ch0000003"; the leading number is
                            // dropped from the sort key.
                            if (matchV1.Success)
                            {
                                // 後ろの"-"以降の数字で桁数合わせ
                                var matchV2 = Regex.Match(matchV1.Value, @"\d+$").Value.PadLeft(7, '0');
                                name_bak2 = name_bak.Replace(matchV1.Value, matchV2);
                            }
                            else
                            {
                                // "\d+\+\d+"マッチング
                                var matchV1_1 = Regex.Match(name_bak, @"\d+\+\d+");
                                // Same treatment for "1+3": the match becomes "0000003".
                                if (matchV1_1.Success)
                                {
                                    // 後ろの"\+"以降の数字で桁数合わせ
                                    var matchV2_1 = Regex.Match(matchV1_1.Value, @"\d+$").Value.PadLeft(7, '0');
                                    name_bak2 = name_bak.Replace(matchV1_1.Value, matchV2_1);
                                }
                                else
                                {
                                    // 最後の数字で桁数合わせ
                                    var verMatchC = Regex.Matches(name_bak, @"(\d+)");
                                    // Otherwise only the last run of digits is padded: "v2_p15"
                                    // becomes "v2_p0000015". A name without digits is left
                                    // unchanged.
                                    if (verMatchC.Count > 0)
                                    {
                                        var verMatch = verMatchC.Last();
                                        var verMatch2 = verMatch.Value.PadLeft(7, '0');
                                        name_bak2 = name_bak.Remove(verMatch.Index, verMatch.Length).Insert(verMatch.Index, verMatch2);
                                    }
                                }
                            }
                        }

                        // Prefixing the directory keeps files from one folder together in the
                        // sort: "vol/p12.jpg" becomes "vol_p0000012", and a root file gets a
                        // leading "_".
                        var name_new = dir_ + "_" + name_bak2;
                        // リストに追加
                        var item = new MatchDigitItem(entry, name, name_new, ext);
                        lists.Add(item);

                        // 最初のフォルダの時はスキップリストに追加
                        if (folderSkip && nameFolder2 != nameFolder)
                        {
                            nameFolder = nameFolder2;
                            // The converted name is used as the marker, so two entries with the
                            // same converted name in different folders would both be seen as
                            // folder starts.
                            skipList.Add(name_new);
                        }
                    }
                }

                // エントリの取得
                bool innerFirst = true;
                // matchDigit sorts by the padded name (which includes the directory), otherwise by
                // the file name passed to MatchDigitItem.
                foreach (MatchDigitItem key in matchDigit ? lists.OrderBy(x => x.ConvertedName) : lists.OrderBy( x=>x.Name ) )
                {
                    // キャンセルされていたら終了
                    if ( token.IsCancellationRequested )
                    {
                        // Returns without setting Status to Loaded, leaving entries added so far
                        // in _entries.
                        return;
                    }

                    // 画像フォーマット、アーカイブフォーマット以外は除外
                    string ext = Path.GetExtension(key.Name).ToLower();
                    if ( _validExt.ContainsKey(ext) )
                    {
                        var name = Path.GetFileName(key.Name);
                        // Archive entries are recursed into only when innerArchive is set; with
                        // innerArchive false they are dropped.
                        if ( _validArchive.Contains(ext))
                        {
                            // アーカイブフォーマットの場合、親のアーカイブを更新して、現在のリストにエントリポイントを登録
                            // 内部アーカイブのとき
                            if ( innerArchive )
                            {
                                // エントリ数の増加
                                _InnerArchiveEntryPoints.Add(_entries.Count);
                                // The entry point is recorded before recursing, so it equals the
                                // index of the first image the nested load appends.
                                Load(key.Entry, innerArchive, matchDigit, folderSkip, token);
                            }
                        }
                        else
                        {
                            // The first image of the whole load always starts a section, so
                            // _InnerArchiveEntryPoints usually begins with 0 when the outer
                            // archive has images of its own.
                            bool isFolderStart = skipList.Contains(key.ConvertedName);

                            if ( innerFirst || ( isFolderStart && folderSkip ) )
                            {
                                innerFirst = false;
                                // エントリ数の増加
                                _InnerArchiveEntryPoints.Add(_entries.Count);
                            }

                            // 通常ファイルのとき
                            _entries.Add(new EntryItem(key.Entry, key.Name, key.ConvertedName));

                        }
                    }
                }
                // Reached only when the loop finishes without cancellation.
                Status = LoadingStatus.Loaded;
            }
            catch (Exception)
            {
                // Set even when the exception follows a cancellation, though the exception is then
                // swallowed.
                IsError = true; 
                if (!token.IsCancellationRequested)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// アーカイブファイルの1つを開く IArchiveEntry
        /// </summary>
        /// <param name="archiveEntry"></param>
        /// <param name="innerArchive"></param>
        /// <param name="matchDigit"></param>
        public void Load(IArchiveEntry archiveEntry, bool innerArchive, bool matchDigit, bool folderSkip, CancellationToken token)
        {
            // Loads a nested archive held in an entry of the outer random-access archive by
            // reading it forward-only, buffering each image into memory.
            try
            {
                // Images from this nested archive are gathered here and appended to _entries only
                // after the loop, so any archive nested inside it is appended to _entries first.
                var lists = new List<EntryItem>();
                var nameFolder = "";
                var nameFolder2 = "";

                // キャンセルされていたら終了
                if ( token.IsCancellationRequested )
                {
                    return;
                }

                using Stream stream = archiveEntry.OpenEntryStream();
                using IReader reader = ReaderFactory.Open(stream);
                // Each entry must be dealt with while the reader is on it, because a forward-only
                // reader cannot go back once MoveToNextEntry moves on.
                while (reader.MoveToNextEntry())
                {
                    // キャンセルされていたら終了
                    if ( token.IsCancellationRequested )
                    {
                        // Returning here skips the AddRange below, so images already buffered from
                        // this nested archive are discarded.
                        return;
                    }

                    if (folderSkip)
                    {
                        nameFolder2 = Path.GetDirectoryName(reader.Entry.Key)!;
                    }

                    // Same extension and padding rules as the first pass of Load(IArchive).
                    var ext = Path.GetExtension(reader.Entry.Key).ToLower();
                    // 画像フォーマット、アーカイブフォーマット以外は除外
                    if (_validExt.ContainsKey(ext))
                    {
                        // 数字の抽出とソートのため、数字の桁数を合わせた名前を作成
                        if (!_validArchive.Contains(ext) )
                        {
                            // 通常ファイル
                            var name = Path.GetFileName(reader.Entry.Key);
                            var name_bak = Path.GetFileNameWithoutExtension(name);
                            var dir_ = Path.GetDirectoryName(reader.Entry.Key);
                            var name_bak2 = name_bak;
                            if (matchDigit)
                            {
                                var matchV1 = Regex.Match(name_bak, @"\d+-\d+");
                                if (matchV1.Success)
                                {
                                    // 後ろの"-"以降の数字で桁数合わせ
                                    var matchV2 = Regex.Match(matchV1.Value, @"\d+$").Value.PadLeft(7, '0');
                                    name_bak2 = name_bak.Replace(matchV1.Value, matchV2);
                                }
                                else
                                {
                                    var matchV1_1 = Regex.Match(name_bak, @"\d+\+\d+");
                                    if (matchV1_1.Success)
                                    {
                                        // 後ろの"\+"以降の数字で桁数合わせ
                                        var matchV2_1 = Regex.Match(matchV1_1.Value, @"\d+$").Value.PadLeft(7, '0');
                                        name_bak2 = name_bak.Replace(matchV1_1.Value, matchV2_1);
                                    }
                                    else
                                    {
                                        var verMatchC = Regex.Matches(name_bak, @"(\d+)");
                                        if (verMatchC.Count > 0)
                                        {
                                            var verMatch = verMatchC.Last();
                                            var verMatch2 = verMatch.Value.PadLeft(7, '0');
                                            name_bak2 = name_bak.Remove(verMatch.Index, verMatch.Length).Insert(verMatch.Index, verMatch2);
                                        }
                                    }
                                }
                            }
                            var name_new = dir_ + "_" + name_bak2;

                            // ストリームはキャンセルしたいので自分でコピーする
                            // キャンセルされていたら終了
                            if ( token.IsCancellationRequested )
                            {
                                return;
                            }
                            // The whole decompressed image is copied into memory and handed to the
                            // EntryItem, since the entry cannot be reread from the forward-only
                            // reader later.
                            var ms = new MemoryStream();
                            using (var input = reader.OpenEntryStream())
                            {
                                // キャンセルされていたら終了
                                if ( token.IsCancellationRequested )
                                {
                                    return;
                                }
                                // Cancellation is not checked during the copy itself, so a large
                                // entry is copied in full once started.
                                input.CopyTo(ms);
                                lists.Add(new EntryItem(ms, name, name_new));
                            }

                            // 最初のフォルダの時はエントリポイントを追加
                            if (folderSkip && nameFolder2 != nameFolder)
                            {
                                nameFolder = nameFolder2;
                                // Records the current _entries.Count, which at this point does not
                                // yet include any image from this nested archive.
                                _InnerArchiveEntryPoints.Add(_entries.Count);
                            }
                        }
                        else if (innerArchive)
                        {
                            // アーカイブフォーマットの場合、親のアーカイブを更新して、現在のリストにエントリポイントを登録
                            // 内部アーカイブのとき
                            // エントリ数の増加
                            _InnerArchiveEntryPoints.Add(_entries.Count);
                            // Recurses while the reader is still on the nested entry, so
                            // Load(IReader) can open that entry's stream.
                            Load(reader, innerArchive, matchDigit, folderSkip, token);
                        }
                    }
                }
                // Appended as one sorted block; the same padded-name or file-name ordering rule as
                // the outer pass.
                _entries.AddRange(matchDigit ? lists.OrderBy(x => x.ConvertedName) : lists.OrderBy(x => x.Name));
                lists.Clear();
            }
            catch (Exception)
            {
                if (!token.IsCancellationRequested)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// アーカイブファイルの1つを開く IReader
        /// </summary>
        /// <param name="iReader"></param>
        /// <param name="innerArchive"></param>
        /// <param name="matchDigit"></param>
        public void Load(IReader iReader, bool innerArchive, bool matchDigit, bool folderSkip, CancellationToken token)
        {
            // Same procedure as Load(IArchiveEntry), but the nested archive's bytes come from the
            // current entry of an enclosing reader, which allows archives nested to any depth.
            try
            {
                var lists = new List<EntryItem>();
                var nameFolder = "";
                var nameFolder2 = "";

                // キャンセルされていたら終了
                if ( token.IsCancellationRequested )
                {
                    return;
                }
                using Stream stream = iReader.OpenEntryStream();
                using IReader reader = ReaderFactory.Open(stream);
                // The enclosing reader must not be advanced until this loop has finished, because
                // this inner reader reads from that reader's current entry stream.
                while (reader.MoveToNextEntry())
                {
                    // キャンセルされていたら終了
                    if ( token.IsCancellationRequested )
                    {
                        return;
                    }

                    if (folderSkip)
                    {
                        nameFolder2 = Path.GetDirectoryName(reader.Entry.Key)!;
                    }

                    var ext = Path.GetExtension(reader.Entry.Key).ToLower();
                    // 画像フォーマット、アーカイブフォーマット以外は除外
                    if (_validExt.ContainsKey(ext))
                    {
                        // 数字の抽出とソートのため、数字の桁数を合わせた名前を作成
                        if (!_validArchive.Contains(ext) )
                        {
                            // 通常ファイル
                            var name = Path.GetFileName(reader.Entry.Key);
                            var name_bak = Path.GetFileNameWithoutExtension(name);
                            var dir_ = Path.GetDirectoryName(reader.Entry.Key);
                            var name_bak2 = name_bak;
                            if (matchDigit)
                            {
                                var matchV1 = Regex.Match(name_bak, @"\d+-\d+");
                                if (matchV1.Success)
                                {
                                    // 後ろの"-"以降の数字で桁数合わせ
                                    var matchV2 = Regex.Match(matchV1.Value, @"\d+$").Value.PadLeft(7, '0');
                                    name_bak2 = name_bak.Replace(matchV1.Value, matchV2);
                                }
                                else
                                {
                                    var matchV1_1 = Regex.Match(name_bak, @"\d+\+\d+");
                                    if (matchV1_1.Success)
                                    {
                                        // 後ろの"\+"以降の数字で桁数合わせ
                                        var matchV2_1 = Regex.Match(matchV1_1.Value, @"\d+$").Value.PadLeft(7, '0');
                                        name_bak2 = name_bak.Replace(matchV1_1.Value, matchV2_1);
                                    }
                                    else
                                    {
                                        var verMatchC = Regex.Matches(name_bak, @"(\d+)");
                                        if (verMatchC.Count > 0)
                                        {
                                            var verMatch = verMatchC.Last();
                                            var verMatch2 = verMatch.Value.PadLeft(7, '0');
                                            name_bak2 = name_bak.Remove(verMatch.Index, verMatch.Length).Insert(verMatch.Index, verMatch2);
                                        }
                                    }
                                }
                            }
                            var name_new = dir_ + "_" + name_bak2;

                            // ストリームはキャンセルしたいので自分でコピーする
                            // キャンセルされていたら終了
                            if ( token.IsCancellationRequested )
                            {
                                return;
                            }
                            // Owned by the EntryItem from here on; it is released when that entry
                            // is disposed.
                            var ms = new MemoryStream();
                            using (var input = reader.OpenEntryStream())
                            {
                                // キャンセルされていたら終了
                                if ( token.IsCancellationRequested )
                                {
                                    return;
                                }
                                input.CopyTo(ms);
                                lists.Add(new EntryItem(ms, name, name_new));
                            }

                            // 最初のフォルダの時はエントリポイントを追加
                            if (folderSkip && nameFolder2 != nameFolder)
                            {
                                nameFolder = nameFolder2;
                                _InnerArchiveEntryPoints.Add(_entries.Count);
                            }
                        }
                        else if (innerArchive)
                        {
                            // アーカイブフォーマットの場合、親のアーカイブを更新して、現在のリストにエントリポイントを登録
                            // 内部アーカイブのとき
                            // エントリ数の増加
                            _InnerArchiveEntryPoints.Add(_entries.Count);
                            // Further nesting recurses again with the inner reader, so each level
                            // reads from the level above.
                            Load(reader, innerArchive, matchDigit, folderSkip, token);
                        }
                    }
                }
                // Appended after any deeper nested archives that were loaded during the loop.
                _entries.AddRange(matchDigit ? lists.OrderBy(x => x.ConvertedName) : lists.OrderBy(x => x.Name));
                lists.Clear();
            }
            catch (Exception)
            {
                if (!token.IsCancellationRequested)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// ページ値の正規化（単一・見開き）
        /// </summary>
        /// <param name="isOnePage"></param>
        /// <returns></returns>
        public (int, bool) GetToggleValidPos( bool isOnePage = false )
        {
            // In two-page mode, pulls _page back so a full spread fits: with 10 entries, page 9
            // becomes 8; with 1 entry, -1 becomes 0. Single-page mode leaves _page as it is. The
            // bool is always true.
            try
            {
                if (!isOnePage && _entries.Count - 2 <= _page)
                {
                    _page = _entries.Count - 2;
                    if (_page < 0)
                    {
                        _page = 0;
                    }
                }
                return (_page, true);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 指定した方向に１回ページをめくった時に値が正規化された結果を返す
        /// </summary>
        /// <param name="dir">方向（-1:左方向, 1: 右方向）</param>
        /// <param name="isOnePage">単一ページモード</param>
        /// <param name="isCirculation">循環モード</param>
        /// <returns></returns>
        protected bool ChangeValidPage(int dir = 1, bool isOnePage = false, bool isCirculation = false, bool isHalf=false )
        {
            // Moves _page one step in dir and clamps or wraps it. Returns false whenever clamping
            // happens, even if the page still moved.
            try
            {
                bool ret = true;
                // Step is 1 in single or half mode and 2 for a full spread.
                _page += (isOnePage||isHalf ? 1 : 2) * dir;
                if (_page < 0)
                {
                    if ( isCirculation )
                    {
                        // 循環モードを設定しているとき
                        var entryCnt = _entries.Count;
                        // Wrapping back lands on the last page in single mode and on Count-2
                        // otherwise, half steps included, and never before page 0.
                        _page = Math.Max(0, entryCnt - (isOnePage ? 1 : 2));
                    }
                    else
                    {
                        // Without wrap, stepping back past the start stops at page 0 and reports
                        // false.
                        _page = 0;
                        ret = false;
                    }
                }
                else
                {
                    var addn = isOnePage ? 1 : 2;
                    var entryCnt = _entries.Count;
                    // Limit is Count in single mode and Count - 1 in two-page mode. Example with
                    // 10 entries in two-page mode: page 7 + 2 = 9 >= 9, so the page becomes 8 and
                    // false is returned. In half mode, 7 + 1 = 8 < 9 is accepted.
                    if (entryCnt - (addn - 1) <= _page)
                    {
                        if ( isCirculation )
                        {
                            // 循環モードを設定しているとき
                            _page = 0;
                        }
                        else
                        {
                            _page = Math.Max(0, entryCnt - addn);
                            ret = false;
                        }
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 内部アーカイブページに移動
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="isOnePage"></param>
        protected bool ChangeInnerValidPage(int dir = 1, bool isOnePage = false, bool isHalf=false )
        {
            // Jumps to the start of the next or previous section recorded in
            // _InnerArchiveEntryPoints, then clamps like ChangeValidPage. Example: points [0, 12,
            // 30] and page 15 give 30 forward and 12 back.
            try
            {
                var ret = true;
                var page_ = _page;
                // 内部アーカイブのエントリポイントから次ページを取得
                if (dir == 1)
                {
                    // FirstOrDefault returns 0 when no point lies ahead, so 0 means there is no
                    // next section and the page stays put.
                    var pp = _InnerArchiveEntryPoints.FirstOrDefault(x => _page < x);
                    if (pp != 0)
                    {
                        page_ = pp;
                    }
                }
                else
                {
                    // With no earlier point, LastOrDefault gives 0, so going back from the first
                    // section lands on page 0.
                    var pp = _InnerArchiveEntryPoints.LastOrDefault(x => x < _page);
                    page_ = pp;
                }

                if ( _page == page_ )
                {
                    // False tells the caller no jump happened.
                    ret = false;
                }
                _page = page_;
                var addn = isOnePage ? 1 : 2;
                var entryCnt = _entries.Count;
                if (entryCnt - (addn - 1) <= _page)
                {
                    // A section start too close to the end is pulled back so a full spread still
                    // fits.
                    _page = Math.Max(0, entryCnt - addn);
                    ret = false;
                }
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// ブックマークページに移動
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="isOnePage"></param>
        protected bool ChangeBookmarkValidPage(IReadOnlyList<int> pages, int dir = 1, bool isOnePage = false, bool isHalf=false )
        {
            // Works like ChangeInnerValidPage but on the caller's bookmark pages, taking the first
            // listed page after _page forward and the last listed page before it backward; with an
            // ascending list these are the neighbouring bookmarks.
            try
            {
                var ret = true;
                var page_ = _page;
                // The first listed bookmark is the lower limit for moving back.
                var startp = 0 < pages.Count ? pages[0] : 0;
                // ブックマークのエントリポイントから次ページを取得
                if (dir == 1)
                {
                    var pp = pages.FirstOrDefault(x => _page < x);
                    if (pp != 0)
                    {
                        page_ = pp;
                    }
                }
                else
                {
                    var pp = pages.LastOrDefault(x => x < _page);
                    // With bookmarks [5, 20], going back from page 3 finds none (0), so the page
                    // moves forward to 5; from page 5 it stays at 5 and false is returned.
                    if (pp < startp)
                    {
                        pp = startp;
                    }
                    page_ = pp;
                }

                if ( _page == page_ )
                {
                    ret = false;
                }
                _page = page_;
                var addn = isOnePage ? 1 : 2;
                var entryCnt = _entries.Count;
                // Same end clamp as the other page-change methods.
                if (entryCnt - (addn - 1) <= _page)
                {
                    _page = Math.Max(0, entryCnt - addn);
                    ret = false;
                }
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 0ページ目に設定
        /// </summary>
        protected void Reset()
        {
            _page = 0;
        }

        /// <summary>
        /// IArchiveEntryStream からImageを取得
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public System.Drawing.Image GetImage(Stream stream)
        {
            try
            {
                // The caller owns the returned image and disposes it.
                return System.Drawing.Image.FromStream(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// isOnePageの値によって現在ページの表示
        /// </summary>
        /// <param name="isOnePage"></param>
        public virtual System.Drawing.Image ShowItem(bool isOnePage, bool dir)
        {
            // Returns null when there are no entries. In two-page mode, dir true puts _page on the
            // right and _page + 1 on the left; dir false reverses that.
            try
            {
                System.Drawing.Image ret = null;
                if (0 < _entries.Count)
                {
                    // 現在ページの画像を表示
                    if (isOnePage)
                    {
                        // 1ページのみのとき
                        ret = _GetImage(_page);
                    }
                    else
                    {
                        System.Drawing.Image image1 = null;
                        System.Drawing.Image image2 = null;
                        System.Drawing.Image image3 = null;
                        System.Drawing.Image image4 = null;
                        // Uses a spread only when a next entry exists; on the last entry a blank
                        // bitmap the same size as the page takes the other half.
                        if (_page + 1 <= _entries.Count - 1)
                        {
                            // 2ページ分表示するとき
                            image1 = _GetImage(_page);
                            image2 = _GetImage(_page + 1);
                        }
                        else
                        {
                            // 1ページのみのとき
                            image1 = _GetImage(_page);
                            image2 = new System.Drawing.Bitmap(image1.Width, image1.Height);
                        }

                        image3 = dir ? image1 : image2;
                        image4 = dir ? image2 : image1;

                        // Canvas width is the sum of both widths and height is the taller page;
                        // the shorter page is drawn at the top.
                        var width = image4.Width + image3.Width;
                        var height = image4.Height < image3.Height ? image3.Height : image4.Height;

                        ret = new System.Drawing.Bitmap(width, height);
                        using ( var g = System.Drawing.Graphics.FromImage(ret))
                        {
                            g.DrawImage(image4, 0, 0, image4.Width, image4.Height);
                            g.DrawImage(image3, image4.Width, 0, image3.Width, image3.Height);
                        }
                        // Both halves were drawn onto ret, so they are released here and only the
                        // composed image is returned.
                        image1.Dispose();
                        image2.Dispose();
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an image the caller may dispose: a clone of the cached image if one exists,
        /// otherwise a freshly decoded image, with a separate clone stored in the entry's cache.
        /// </summary>
        System.Drawing.Image _GetImage(int page)
        {
            try
            {
                var entry = _entries[page];
                if (entry.HasCache)
                {
                    // キャッシュがある場合は、それを返す
                    var t = entry.Image;
                    if (t != null)
                    {
                        // Cloned so disposing the result cannot destroy the cached copy.
                        return (System.Drawing.Image)t.Clone();
                    }
                }

                var stream = entry.OpenStream;
                var image = GetImage(stream);
                // The cached copy is a separate clone, so the returned image and the cache never
                // share one object.
                entry.LoadCache(page, (System.Drawing.Image)image.Clone());
                // Registered so LoadCache can later clear this entry when it leaves the window.
                _cacheItem.Add(entry);
                if (entry.IsArchive)
                {
                    stream.Dispose();
                }
                return image;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ページの表示
        /// </summary>
        public (System.Drawing.Image, bool) TopItem(bool isOnePage, bool dir)
        {
            // True only if the page actually changed, so the caller can tell when it was already
            // at the start.
            var ret = false;
            if (_page != 0)
            {
                Reset();
                ret = true;
            }
            return (ShowItem(isOnePage, dir), ret);
        }

        public (System.Drawing.Image, bool) BottomItem(bool isOnePage, bool dir)
        {
            var ret = false;
            // The bottom is the last page in single mode and Count-2 otherwise, but not below 0
            // for a single entry. The bool reports whether the page changed.
            var bottom = Math.Max(0, _entries.Count - (isOnePage ? 1 : 2));
            if (_page != bottom)
            {
                _page = bottom;
                ret = true;
            }
            return (ShowItem(isOnePage, dir), ret);
        }

        /// <summary>
        /// Moves forward once; the image is rendered only when repeat is 1 or less or odd, so
        /// repeat 1 or 3 renders and repeat 2 or 4 returns null with the move result.
        /// </summary>
        public (System.Drawing.Image, bool) NextPage(int repeat, bool isOnePage, bool isCirculation, bool isHalf=false, bool dir=true)
        {
            try
            {
                var page_valid = ChangeValidPage(1, isOnePage, isCirculation, isHalf);
                return repeat <= 1 || (repeat & 1 ) == 1
                    ? (ShowItem(isOnePage, dir), page_valid)
                    : (null, page_valid);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Moves back once with the same repeat rule as NextPage.
        /// </summary>
        public (System.Drawing.Image, bool) PrevPage(int repeat, bool isOnePage, bool isCirculation, bool isHalf=false, bool dir=true)
        {
            try
            {
                var page_valid = ChangeValidPage(-1, isOnePage, isCirculation, isHalf);
                return repeat <= 1 || (repeat & 1 ) == 1
                    ? (ShowItem(isOnePage, dir), page_valid)
                    : (null, page_valid);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Jumps to the next nested-archive or folder start and renders there; the bool is false
        /// when no jump happened or the target was clamped.
        /// </summary>
        public (System.Drawing.Image, bool) NextInnerArchive(int repeat, bool isOnePage, bool dir=true)
        {
            var page_valid = ChangeInnerValidPage(1, isOnePage);
            return (ShowItem(isOnePage, dir), page_valid);
        }

        public (System.Drawing.Image, bool) PrevInnerArchive(int repeat, bool isOnePage, bool dir=true)
        {
            var page_valid = ChangeInnerValidPage(-1, isOnePage);
            return (ShowItem(isOnePage, dir), page_valid);
        }

        /// <summary>
        /// Jumps to the next bookmark in bookmarkPages and renders; the bool follows
        /// ChangeBookmarkValidPage.
        /// </summary>
        public (System.Drawing.Image, bool) NextBookmark(int repeat, IReadOnlyList<int> bookmarkPages, bool isOnePage, bool dir=true)
        {
            var page_valid = ChangeBookmarkValidPage(bookmarkPages, 1, isOnePage);
            return (ShowItem(isOnePage, dir), page_valid);
        }

        public (System.Drawing.Image, bool) PrevBookmark(int repeat, IReadOnlyList<int> bookmarkPages, bool isOnePage, bool dir=true)
        {
            var page_valid = ChangeBookmarkValidPage(bookmarkPages, -1, isOnePage);
            return (ShowItem(isOnePage, dir), page_valid);
        }

        /// <summary>
        /// Stored as given; ShowItem and LoadCache index _entries with it, so the value must lie in
        /// 0..EntriesCount-1.
        /// </summary>
        public void SetPage( int page )
        {
            _page = page;
        }

        /// <summary>
        /// 現在ページ周辺をキャッシュし、それ以外のキャッシュをクリア
        /// </summary>
        public void LoadCache()
        {
            // 現在ページの前後2ページをキャッシュに登録
            try
            {
                // Window covers _page - 2 to _page + 3, six indices, which covers the next spread
                // and the one before it.
                var cur = _page;
                var cnt = EntriesCount;
                var s = cur - 2;
                var e = cur + 3;
                var list = new List<int>();
                // Out-of-range indices wrap once around the list: with 10 entries and page 0 the
                // window is 8, 9, 0, 1, 2, 3; with page 9 it is 7, 8, 9, 0, 1, 2.
                for( int i = s; i <= e; i++ )
                {
                    // マイナス値になったらアーカイブの後ろから設定
                    if ( i < 0 )
                    {
                        list.Add(cnt + i);
                    }
                    else if ( cnt <= i )
                    {
                        list.Add(i-cnt);
                    }
                    else
                    {
                        list.Add(i);
                    }
                }
                foreach ( int i in list )
                {
                    // One wrap is not enough when the list is shorter than the window, so indices
                    // still outside 0..cnt-1 are skipped; with 1 entry, -2 wraps to -1 and is
                    // dropped.
                    if ( 0 <= i && i < cnt )
                    {
                        var item = _entries[i];
                        if ( !item.HasCache )
                        {
                            // Entries already cached are left alone, so repeated calls with the
                            // same page do no work.
                            item.LoadCache(i);
                            _cacheItem.Add(item);
                        }
                    }
                }
                // 新しく登録したキャッシュのエントリ以外はキャッシュを破棄する
                var lists = _cacheItem.Where(x=>!list.Contains(x.No)).ToList<EntryItem>();
                foreach ( var item in lists )
                {
                    item.ClearCache();
                    _cacheItem.Remove(item);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Cancelled first so a Load still running on another thread stops at its next
                // token check instead of using cleared lists.
                _cts?.Cancel();
                _cacheItem.Clear();
                _InnerArchiveEntryPoints.Clear();
                foreach ( var item in _entries )
                {
                    // Each entry releases its own resources, including the memory streams from
                    // nested archives.
                    item.Dispose();
                }
                _entries.Clear();
                _cts?.Dispose();
                // Set to null so Cancel becomes a no-op through ?. after disposal.
                _cts = null;
                _stream?.Dispose();
                // Marked last, so IsDisposed is true only if every release step above succeeded.
                _dispose = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
