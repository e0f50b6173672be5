/*
 * Static viewer state that links one ArchiveManager, the currently shown Archive, and the sorted
 * list of archive files in the opened file's folder. Open loads the file on the thread pool,
 * rebuilding the folder list alongside it when needed, and waits for both. After that, _Open takes
 * the manager's current archive, the names gathered in _validFiles go to _manager.Clear, and the
 * cache is filled. The page methods hand IsSingle and Dir to the Archive, swap the PictureBox
 * image, dispose the old one, and call LoadCache. NextFile and PrevFile only move _currentIndex
 * and return a neighbouring name without loading it.
 */
using D4Viewer.Extension;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace D4Viewer.Models
{
    internal static class Viewer
    {
        /// <summary>
        /// The single manager used by every load, preload, clear, cache and dispose call in this
        /// class.
        /// </summary>
        static ArchiveManager _manager = new ArchiveManager();
        static Archive _currentArchive;
        /// <summary>
        /// Full paths of the archive files in the current folder in sorted order; _currentIndex
        /// points into this list.
        /// </summary>
        static List<string> _files = new List<string>();
        static string _currentPath = "";
        static int _currentIndex = 0;
        /// <summary>
        /// Folder of the last opened file; Open compares it with the new file's folder to decide
        /// whether the list must be rebuilt.
        /// </summary>
        public static string _currentFolder = "";
        static List<System.Threading.CancellationTokenSource> _cancellationl = new List<System.Threading.CancellationTokenSource>();
        /// <summary>
        /// Names collected during one Open: the opened file plus the two neighbours added by
        /// AdvanceReading, which may be null when there is no neighbour.
        /// </summary>
        static List<string> _validFiles = new List<string>();

        /// <summary>
        /// ファイル一覧
        /// </summary>
        public static IList<string> Files => _files;
        /// <summary>
        /// 現在のファイル名
        /// </summary>
        public static string Name { get; private set; }
        /// <summary>
        /// 開いているか？
        /// </summary>
        public static bool IsOpened => !Name.IsNullOrWhiteSpace();
        /// <summary>
        /// 現在のページ
        /// </summary>
        public static int No => _currentArchive?.Page ?? 0;
        /// <summary>
        /// 単一の画像か？
        /// </summary>
        public static bool IsSingle { get; private set; } = false;
        /// <summary>
        /// 右綴じか？
        /// </summary>
        public static bool Dir { get; private set; } = false;
        /// <summary>
        /// 内部書庫を解凍するか？
        /// </summary>
        public static bool InnerArchive { get; private set; } = false;
        /// <summary>
        /// 数値一致させるか？
        /// </summary>
        public static bool MatchDigit { get; private set; } = false;
        /// <summary>
        /// 手動マッチングディレクトリをスキップする
        /// </summary>
        public static bool FolderSkip { get; private set; } = false;
        /// <summary>
        /// マウス操作を無効にするか
        /// </summary>
        public static bool MouseOperationDisable { get; set; } = false;
        /// <summary>
        /// 画像が存在するか
        /// </summary>
        public static bool HasEntry => _currentArchive?.HasEntry ?? false;
        /// <summary>
        /// フォルダ一覧を更新するか
        /// </summary>
        public static bool UpdateFolderList { get; private set; } = false;
        /// <summary>
        /// 画像の有効性をチェックしているかどうか
        /// </summary>
        private static bool _validChangeFile { get; set; } = false;
        /// <summary>
        /// 表示用文字列
        /// </summary>
        public static string DispPage
        {
            // Page is zero-based, so the number shown is one higher. With Page 2 of 10 in double
            // mode this gives "3 | 4 / 10", or "4 | 3 / 10" with right binding, and "3 / 10" in
            // single mode.
            get
            {
                if (_currentArchive != null)
                {
                    var page = _currentArchive.Page + 1;
                    var strPage = "";
                    if (Dir)
                    {
                        strPage = IsSingle ? page.ToString() : $"{page + 1} | {page}";
                    }
                    else
                    {
                        strPage = IsSingle ? page.ToString() : $"{page} | {page + 1}";
                    }
                    return $"{strPage} / {_currentArchive.EntriesCount}";
                }
                else
                {
                    return "0 / 0";
                }
            }
        }
        /// <summary>
        /// 現在のページ
        /// </summary>
        public static int Page => _currentArchive?.Page ?? 0;
        /// <summary>
        /// 最大ページ
        /// </summary>
        public static int MaxPage => _currentArchive?.EntriesCount ?? 0;

        /// <summary>
        /// 設定
        /// </summary>
        public static void Setting(Contract.Setting setting)
        {
            // A null setting leaves every current option unchanged.
            if (setting != null)
            {
                IsSingle = setting.Single;
                Dir = setting.Dir;
                InnerArchive = setting.InnerArchive;
                MatchDigit = setting.MatchDigit;
                FolderSkip = setting.FolderSkip;
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        public static async Task<bool> Open(string name, bool fromDialog, int page = 0)
        {
            try
            {
                // Cleared first so IsOpened is false during the load, and stays false if the file
                // is missing or the load throws.
                Name = null;
                if (File.Exists(name))
                {
                    // マウス操作無効
                    MouseOperationDisable = fromDialog;

                    // Only this directory path and the list membership decide whether the file
                    // list is rebuilt.
                    var path = Path.GetDirectoryName(name);

                    // Reset to the opened file for this call; its neighbours are added later by
                    // AdvanceReading, called either in the else branch or inside UpdateFileList.
                    _validFiles.Clear();
                    _validFiles.Add(name);
                    var tasks = new List<Task>();

                    // ファイルリストの更新処理
                    _validChangeFile = false;
                    // The list is rebuilt when the folder changes or the file is not already in
                    // it. Until that rebuild finishes, _validChangeFile is false, so NextFile and
                    // PrevFile return null.
                    if (path != _currentFolder || !_files.Contains(name))
                    {
                        _currentFolder = path;

                        _files.Clear();
                        // The rebuild runs beside the load and is awaited with it, so Clear below
                        // sees the neighbours; NextFile and PrevFile stay disabled through
                        // _validChangeFile until UpdateFileList has set the index.
                        tasks.Add(Task.Run(() => UpdateFileList(name)));
                        UpdateFolderList = true;
                    }
                    else
                    {
                        // The index is set first, so AdvanceReading preloads this file's neighbours.
                        _currentIndex = _files.IndexOf(name);
                        AdvanceReading(name);
                        // Same folder and file already listed: the list is kept, the folder list
                        // needs no refresh, and file switching is allowed at once.
                        UpdateFolderList = false;
                        _validChangeFile = true;
                    }

                    // The main load runs with the option values as they are at this moment.
                    var task = Task.Run(() => _manager.Load(name, InnerArchive, MatchDigit, FolderSkip));
                    tasks.Add(task);
                    // 現在のファイルを解凍する
                    await Task.WhenAll(tasks);

                    // 表示設定処理
                    var ret = _Open(page);

                    // Runs only after both tasks have finished, so _validFiles already holds the
                    // neighbours that were recorded.
                    _manager.Clear(_validFiles);
                    LoadCache();

                    // Set only after loading succeeded, so IsOpened becomes true only here.
                    Name = name;

                    // False when the manager has no current archive after loading.
                    return ret;
                }
                else
                {
                    // A missing file shows a message and returns false, and Name stays null.
                    MessageBox.Show(name + " は存在しません");
                    return false;
                }
            }
            catch (Exception e)
            {
                // Shows the message and then rethrows, so the caller still receives the exception.
                MessageBox.Show(name + "を読み込めませんでした。\r\n" + e.Message);
                throw;
            }
        }

        /// <summary>
        /// 先読みキャッシュする
        /// </summary>
        private static (string NextFile, string PrevFile) AdvanceReading(string name = null, bool force = false)
        {
            try
            {
                // The next neighbour is skipped when the current file is last in the list.
                var index = _currentIndex + 1;
                string nextFile = null;
                if (index < _files.Count)
                {
                    nextFile = _files[index];
                    // Fire-and-forget: neither Open nor ReOpen waits for the neighbour preloads.
                    _ = Task.Run(() =>
                    {
                        _manager.LoadSub(nextFile, InnerArchive, MatchDigit, FolderSkip, force);
                    });
                }

                // The previous neighbour is skipped when the current file is first.
                var prev = _currentIndex - 1;
                string prevFile = null;
                if (0 <= prev)
                {
                    prevFile = _files[prev];
                    _ = Task.Run(() =>
                    {
                        _manager.LoadSub(prevFile, InnerArchive, MatchDigit, FolderSkip, force);
                    });
                }

                // Both names are added even when null. For example, at index 0 of three files,
                // _validFiles becomes the opened name, _files[1] and null.
                _validFiles.Add(nextFile);
                _validFiles.Add(prevFile);

                return (nextFile, prevFile);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 再展開する
        /// </summary>
        public static async Task<bool> ReOpen()
        {
            // 展開処理
            _manager.Dispose();

            // After the manager is disposed, the neighbours are preloaded again with force set.
            // The current file is then reloaded, so changes to InnerArchive, MatchDigit or
            // FolderSkip take effect, and the view restarts at page 0.
            AdvanceReading(null, true);

            await Task.Run(() => _manager.Load(Name, InnerArchive, MatchDigit, FolderSkip));

            return _Open(0);
        }

        /// <summary>
        /// 表示設定処理
        /// </summary>
        private static bool _Open(int page)
        {
            try
            {
                // The page is set only when the manager has a current archive; the return value
                // tells the caller whether one exists.
                _currentArchive = _manager.Current;

                if (_currentArchive != null)
                {
                    _currentArchive.SetPage(page);
                }

                return _currentArchive != null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ファイル一覧
        /// </summary>
        private static async Task UpdateFileList(string name)
        {
            // Runs on the thread pool, started by Open beside the main load.
            var path = Path.GetDirectoryName(name);

            // When the path is null, neither the list nor _validChangeFile changes.
            if (path != null)
            {
                if (_currentPath.CompareTo(path) != 0)
                {
                    _files.Clear();

                    // Sorted by full path with the default string comparer, so with the same
                    // prefix "10.zip" comes before "2.zip".
                    foreach (var f in Directory.GetFiles(path).OrderBy(x => x))
                    {
                        var ext = Path.GetExtension(f);
                        // Only files whose extension, including its leading dot, appears in
                        // Archive.ValidArchive are listed.
                        if (Archive.ValidArchive.Contains(ext))
                        {
                            _files.Add(f);
                            // Exact path match. If the opened name is not found, _currentIndex
                            // keeps its previous value.
                            if (f.CompareTo(name) == 0)
                            {
                                _currentIndex = _files.Count - 1;
                            }
                        }
                    }
                }

                // 先読み
                AdvanceReading(name, false);

                // Set after the index and the neighbours are in place, which allows NextFile and
                // PrevFile to move.
                _validChangeFile = true;
            }
        }

        /// <summary>
        /// ページ表示：シングル/ダブル
        /// </summary>
        public static void TogglePage()
        {
            IsSingle = !IsSingle;
        }

        /// <summary>
        /// ページ表示：シングル
        /// </summary>
        public static void SinglePage()
        {
            IsSingle = true;
        }

        /// <summary>
        /// ページ表示：ダブル
        /// </summary>
        public static void DoublePage()
        {
            IsSingle = false;
        }

        /// <summary>
        /// ページ送り方向：右
        /// </summary>
        public static void RightBinding()
        {
            Dir = true;
        }

        /// <summary>
        /// ページ送り方向：左
        /// </summary>
        public static void LeftBinding()
        {
            Dir = false;
        }

        /// <summary>
        /// 内部書庫を解凍する
        /// </summary>
        public static bool InnerArchiveExtract()
        {
            // Returns true only when the value actually changed. For example, calling this twice
            // returns true and then false; the other option setters below follow the same pattern.
            var lastInner = InnerArchive;
            InnerArchive = true;
            return lastInner != InnerArchive;
        }

        /// <summary>
        /// 内部書庫を解凍しない
        /// </summary>
        public static bool InnerArchiveSkip()
        {
            var lastInner = InnerArchive;
            InnerArchive = false;
            return lastInner != InnerArchive;
        }

        /// <summary>
        /// 数値一致する
        /// </summary>
        public static bool MatchDigitOn()
        {
            var last = MatchDigit;
            MatchDigit = true;
            return last != MatchDigit;
        }

        /// <summary>
        /// 数値一致しない
        /// </summary>
        public static bool MatchDigitOff()
        {
            var last = MatchDigit;
            MatchDigit = false;
            return last != MatchDigit;
        }

        /// <summary>
        /// 手動マッチングディレクトリをスキップする
        /// </summary>
        public static bool FolderSkipOn()
        {
            var last = FolderSkip;
            FolderSkip = true;
            return last != FolderSkip;
        }

        /// <summary>
        /// 手動マッチングディレクトリをスキップしない
        /// </summary>
        public static bool FolderSkipOff()
        {
            var last = FolderSkip;
            FolderSkip = false;
            return last != FolderSkip;
        }

        /// <summary>
        /// 先頭を表示
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) ShowTopPage(PictureBox pb)
        {
            // The old image is disposed before the new one is fetched. The status is always Prev
            // here and always Next in ShowBottomPage, whatever the result.
            if (_currentArchive != null)
            {
                pb.Image?.Dispose();
                var (img, ret) = _currentArchive.TopItem(IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Prev);
            }
            return (false, enums.TransitionStatus.Prev);
        }

        /// <summary>
        /// 最後を表示
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) ShowBottomPage(PictureBox pb)
        {
            if (_currentArchive != null)
            {
                pb.Image?.Dispose();
                var (img, ret) = _currentArchive.BottomItem(IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Next);
            }
            return (false, enums.TransitionStatus.Next);
        }

        /// <summary>
        /// 指定ページで表示
        /// </summary>
        public static void ShowPage(PictureBox pb)
        {
            if (_currentArchive != null)
            {
                // GetToggleValidPos is called with the current mode before ShowItem draws the
                // image.
                _currentArchive.GetToggleValidPos(IsSingle);
                pb.Image?.Dispose();
                pb.Image = _currentArchive.ShowItem(IsSingle, Dir);
            }
        }

        /// <summary>
        /// 指定ページで表示
        /// </summary>
        public static void ShowPage(PictureBox pb, int page)
        {
            try
            {
                if (_currentArchive != null)
                {
                    // The page is set first, so the position check and the drawing both use the
                    // requested page.
                    _currentArchive.SetPage(page);
                    _currentArchive.GetToggleValidPos(IsSingle);
                    pb.Image?.Dispose();
                    pb.Image = _currentArchive.ShowItem(IsSingle, Dir);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 次のページ
        /// nはIsSingleを無視する
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) NextPage(int repeat, PictureBox pb, bool isCirculation, bool isHalf = false)
        {
            if (_currentArchive != null)
            {
                // The picture is replaced only when a new image comes back, so a failed move keeps
                // the current image. LoadCache runs whether or not the move succeeded.
                var (img, ret) = _currentArchive.NextPage(repeat, IsSingle, isCirculation, isHalf, Dir);
                if (img != null)
                {
                    pb.Image?.Dispose();
                    pb.Image = img;
                }
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Next);
            }
            return (false, enums.TransitionStatus.Next);
        }

        /// <summary>
        /// 前のページ
        /// nはIsSingleを無視する
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) PrevPage(int repeat, PictureBox pb, bool isCirculation, bool isHalf = false)
        {
            if (_currentArchive != null)
            {
                // Same pattern as NextPage, in the other direction, with a Prev status.
                var (img, ret) = _currentArchive.PrevPage(repeat, IsSingle, isCirculation, isHalf, Dir);
                if (img != null)
                {
                    pb.Image?.Dispose();
                    pb.Image = img;
                }
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Prev);
            }
            return (false, enums.TransitionStatus.Prev);
        }

        /// <summary>
        /// 次のファイル
        /// </summary>
        public static async Task<(string name, enums.TransitionStatus Status)> NextFile()
        {
            try
            {
                // Returns null while the list is being rebuilt or when the current file is last.
                if(_validChangeFile)
                {
                    var index = _currentIndex + 1;
                    if (index < _files.Count)
                    {
                        // The index moves here, before the returned name is opened. Open then
                        // finds that name in _files and sets the same index again.
                        _currentIndex = index;
                        return (_files[index], enums.TransitionStatus.Next);
                    }
                }
                return (null, enums.TransitionStatus.Next);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 前のファイル
        /// </summary>
        public static async Task<(string name, enums.TransitionStatus Status)> PrevFile()
        {
            try
            {
                if (_validChangeFile)
                {
                    if (_currentIndex != 0)
                    {
                        // Pre-decrement. At index 0 the method returns null and the index does not
                        // move.
                        var index = --_currentIndex;
                        return (_files[index], enums.TransitionStatus.Prev);
                    }
                }
                return (null, enums.TransitionStatus.Prev);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 次の内部アーカイブの先頭ページに移動
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) NextInnerArchive(int repeat, PictureBox pb)
        {
            if (_currentArchive != null)
            {
                // Unlike NextPage, the image is disposed and replaced even when the archive
                // returns no image.
                pb.Image?.Dispose();
                var (img, ret) = _currentArchive.NextInnerArchive(repeat, IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Next);
            }
            return (false, enums.TransitionStatus.Next);
        }

        /// <summary>
        /// 前の内部アーカイブの先頭ページに移動
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) PrevInnerArchive(int repeat, PictureBox pb)
        {
            if (_currentArchive != null)
            {
                pb.Image?.Dispose();
                var (img, ret) = _currentArchive.PrevInnerArchive(repeat, IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Prev);
            }
            return (false, enums.TransitionStatus.Prev);
        }

        /// <summary>
        /// 次のしおり
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) NextBookmark(int repeat, PictureBox pb, IReadOnlyList<Contract.Bookmark> bookmarks)
        {
            if (_currentArchive != null && 0 < bookmarks.Count)
            {
                pb.Image?.Dispose();
                // Bookmark pages are sorted ascending before being passed on; for example, pages
                // 12, 3 and 7 become 3, 7, 12.
                var list = bookmarks?.Select(x => x.Page).OrderBy(x => x).ToList() ?? new();
                var (img, ret) = _currentArchive.NextBookmark(repeat, list, IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Next);
            }
            return (false, enums.TransitionStatus.Next);
        }

        /// <summary>
        /// 前のしおり
        /// </summary>
        public static (bool Success, enums.TransitionStatus Status) PrevBookmark(int repeat, PictureBox pb, IReadOnlyList<Contract.Bookmark> bookmarks)
        {
            if (_currentArchive != null && 0 < bookmarks.Count)
            {
                pb.Image?.Dispose();
                // Same sorted list as in NextBookmark, used to move backwards.
                var list = bookmarks?.Select(x => x.Page).OrderBy(x => x).ToList() ?? new();
                var (img, ret) = _currentArchive.PrevBookmark(repeat, list, IsSingle, Dir);
                pb.Image = img;
                _manager.LoadCache();
                return (ret, enums.TransitionStatus.Prev);
            }
            return (false, enums.TransitionStatus.Prev);
        }

        /// <summary>
        /// キャッシュを溜める
        /// </summary>
        public static void LoadCache()
        {
            try
            {
                // Lets callers outside this class fill the manager's cache, as Open does after
                // each load.
                _manager.LoadCache();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// リリース処理
        /// </summary>
        public static void Dispose()
        {
            try
            {
                // Releases the manager and empties the file list, but leaves _currentArchive, Name
                // and _currentIndex as they were.
                _manager.Dispose();
                _files.Clear();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
