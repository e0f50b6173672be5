/*
 * Keeps a cache of Archive objects looked up by name and tracks which one is current. Load is the
 * main entry point. It finds or creates the entry, replaces it if it is in error, and then does
 * one of three things: returns at once, waits for a load already under way, or starts loading
 * through _Load. _Load filters by file extension before calling Create. LoadSub loads more entries
 * without changing Current, and Clear drops entries whose names are not in a given list.
 */
using D4Viewer.enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace D4Viewer.Models
{ 
    /// <summary>
    /// 圧縮ファイル管理用
    /// 
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    internal class ArchiveManager : IDisposable
    {
        /// <summary>
        /// アイテム数
        /// </summary>
        public int Count => _items?.Count ?? 0;

        /// <summary>
        /// 現在表示中の圧縮ファイル
        /// </summary>
        public Archive Current => _current;

        /// <summary>
        /// 圧縮ファイルリスト
        /// </summary>
        private List<Archive> _items = new List<Archive>();

        /// <summary>
        /// 破棄予定リスト
        /// </summary>
        private List<Archive> _removes = new List<Archive>();

        /// <summary>
        /// 対応拡張子
        /// </summary>
        private Dictionary<string, bool> _types = new Dictionary<string, bool>()
        {
            {"zip", true},
            {"rar", true},
            {"tar", true},
            {"gzip", true},
            {"epub",true },
            {"cbz",true }
        };

        /// <summary>
        /// 現在表示中の圧縮ファイル
        /// </summary>
        private Archive _current;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveManager"/> class.
        /// </summary>
        public ArchiveManager()
        {
        }

        private bool HasArchive(string name)
        {
            return _items.Any(x => x.Name == name);
        }

        private Archive GetArchive(string name)
        {
            try
            {
                // A null entry is compared as an empty name instead of throwing. On a miss, a new
                // Archive is appended and returned, and this method sets no name on it.
                var ret = _items.FirstOrDefault(x => (x?.Name ?? "") == name);
                if (ret == null)
                {
                    ret = new Archive();
                    _items.Add(ret);
                }

                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 圧縮ファイルの読み込み
        /// </summary>
        public async Task Load(string name, bool innerArchive, bool matchDigit, bool folderSkip)
        {
            try
            {
                // This is checked before GetArchive, because GetArchive adds an entry on a miss
                // and would make every name look present afterwards.
                var existsArchive = this.HasArchive(name);

                var archive = this.GetArchive(name);

                /// 圧縮ファイルのロードが完了済みでエラーが起きていたらremoveして再度取得
                if (archive.IsError)
                {
                    // The errored entry is disposed and removed so it cannot be returned again.
                    // existsArchive is cleared so the fresh entry is loaded below instead of
                    // waited on.
                    archive.Dispose();
                    this._items.Remove(archive);
                    archive = GetArchive(name);
                    existsArchive = false;
                }

                // Current switches before any waiting, so callers see the requested archive even
                // while it is still loading.
                _current = archive;

                /// 圧縮ファイルがすでに存在してる場合
                if (existsArchive)
                {
                    /// 圧縮ファイルの読み込み済み状態の場合はすぐに終了
                    if (archive.Status == LoadingStatus.Loaded)
                    {
                        return;
                    }

                    /// 読み込み中の場合は１ミリ秒ずつ３０秒間待機
                    var sw = Stopwatch.StartNew();
                    // The loop ends only when the status becomes Loaded. A load that never
                    // finishes is therefore retried every 30 seconds rather than abandoned.
                    while (archive.Status != LoadingStatus.Loaded)
                    {
                        await Task.Delay(1);
                        /// ３０秒以上かかってたらロードがフリーズしてると仮定して再度取得
                        if (30 < sw.Elapsed.TotalSeconds)
                        {
                            // The stuck entry is replaced by a new one, which is made current and
                            // loaded. The stopwatch then restarts so the new load gets its own 30
                            // seconds.
                            archive.Dispose();
                            this._items.Remove(archive);
                            archive = GetArchive(name);
                            _current = archive;
                            _Load(archive, name, innerArchive, matchDigit, folderSkip);
                            sw.Restart();
                        }
                    }
                    sw.Stop();

                    return;
                }

                // Reached for a new entry, either on a first request or after an error. Loading is
                // started here and its status is not polled.
                _Load(archive, name, innerArchive, matchDigit, folderSkip);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void _Load(Archive archive, string name, bool innerArchive, bool matchDigit, bool folderSkip)
        {
            try
            {
                // Example: "Book.CBZ" gives ".CBZ", then ".cbz", then "cbz", which is accepted. A
                // name with no extension gives "", which is not in _types and so is rejected.
                var ext = System.IO.Path.GetExtension(name).ToLower();
                ext = ext.Length == 0 ? ext : ext.Substring(1, ext.Length - 1);
                if (_types.ContainsKey(ext))
                {
                    archive.Create(name, innerArchive, matchDigit, folderSkip, 0);
                }
                else
                {
                    // An unsupported type shows a message box and drops the entry from the cache
                    // without calling Create.
                    MessageBox.Show($"{ext} は未対応です。");
                    _items.Remove(archive);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// サブのアーカイブ読み込み
        /// </summary>
        /// <param name="name"></param>
        /// <param name="innerArchive"></param>
        /// <param name="matchDigit"></param>
        /// <param name="folderSkip"></param>
        /// <param name="force"></param>
        public void LoadSub(string name, bool innerArchive, bool matchDigit, bool folderSkip, bool force = false)
        {
            try
            {
                // An unknown name gets a new entry here. Unlike Load, this method does not check
                // IsError and does not change Current.
                var archive = this.GetArchive(name);

                // 強制的にやり直しの場合はリロード押したときの場合
                if (force)
                {
                    // The old entry is removed before disposing so the list never holds a disposed
                    // archive; the replacement has status Empty and is therefore loaded below.
                    this._items.Remove(archive);
                    archive.Dispose();
                    archive = new Archive();
                    this._items.Add(archive);
                }

                // Only an entry with status Empty is loaded; one in any other state is left alone.
                // This keeps repeated calls for the same name from starting a second load.
                if (archive.Status == LoadingStatus.Empty)
                {
                    this._Load(archive, name, innerArchive, matchDigit, folderSkip);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 圧縮ファイルリストからdropファイルに存在しないファイルを破棄
        /// </summary>
        public void Clear(List<string> validFiles)
        {
            try
            {
                // ToList takes a snapshot first, because removing from _items while enumerating
                // the Where query would throw InvalidOperationException. validFiles must not be
                // null.
                var deleteItems = this._items.Where(x => !validFiles.Contains(x.Name)).ToList();
                foreach (var deleteItem in deleteItems)
                {
                    this._removes.Add(deleteItem);
                    deleteItem.Cancel();

                    /// 圧縮ファイルリストから削除
                    this._items.Remove(deleteItem);
                    deleteItem.Dispose();

                    /// アーカイブが完全に破棄出来たら削除予定リストからも削除
                    if (deleteItem.IsDisposed)
                    {
                        this._removes.Remove(deleteItem);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 現在表示中の圧縮ファイルのキャッシュ読み込み
        /// </summary>
        public void LoadCache()
        {
            try
            {
                // Does nothing when no archive has been made current yet.
                this._current?.LoadCache();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Every cached entry is disposed and the list emptied. Current and _removes are
                // not changed here.
                foreach (var item in this._items)
                {
                    item.Dispose();
                }

                this._items.Clear();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
