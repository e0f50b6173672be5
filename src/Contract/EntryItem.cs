using System;
using System.Drawing;
using System.IO;
using SharpCompress.Common;
using SharpCompress.Archives;


namespace D4Viewer.Contract
{
    /// <summary>
    /// Holds one page either as a plain stream or as an archive entry, never both, plus an optional
    /// decoded image built from it.
    /// </summary>
    internal class EntryItem :IDisposable
    {
        public Stream Reader;
        public IArchiveEntry Archive;
        /// <summary>
        /// Public and writable, so anything may change the value that Cache reports.
        /// </summary>
        public int _cache;

        /// <summary>
        /// アイテムの名前
        /// </summary>
        public string Name {get; private set;}
        /// <summary>
        /// 変換後の名前(鬼門の魔法)
        /// </summary>
        public string ConvertedName {get; private set;}
        /// <summary>
        /// archive保持してるか
        /// </summary>
        public bool IsArchive => Archive != null;
        /// <summary>
        /// キャッシュ本体
        /// </summary>
        private CacheItem? CacheItem { get; set; }
        /// <summary>
        /// キャッシュ有無
        /// </summary>
        public bool HasCache => this.CacheItem != null;
        /// <summary>
        /// キャッシュの画像の取得
        /// </summary>
        public Image? Image => this.CacheItem?.Image;
        /// <summary>
        /// キャッシュ時のindexを取得
        /// </summary>
        public int No => this.CacheItem?.No ?? -1;
        /// <summary>
        /// ログ
        /// 0:なし,1:Streamから読み込み,2:引数のImageから読み込み,3:キャッシュクリア,4:破棄
        /// </summary>
        public int Cache => _cache;

        /// <summary>
        /// An archive entry hands out a new stream on each call, while a plain entry always gives
        /// back the same Reader, rewound to its start, which is disposed with this item.
        /// </summary>
        public Stream OpenStream
        {
            get
            {
                if (this.Archive == null)
                {
                    this.Reader.Position = 0;
                    return this.Reader;
                }
                return this.Archive.OpenEntryStream();
            }
        }

        public EntryItem(Stream reader, string name, string convertedName)
        {
            this.Reader = reader;
            this.Archive = null;
            this.Name = name;
            this.ConvertedName = convertedName;
            this.CacheItem = null;
        }
        /// <summary>
        /// CacheItem is not set here and so starts out as null, the same as in the stream
        /// constructor.
        /// </summary>
        public EntryItem(IArchiveEntry archive, string name, string convertedName)
        {
            this.Reader = null;
            this.Archive = archive;
            this.Name = name;
            this.ConvertedName = convertedName;
        }
        
        /// <summary>
        /// The archive entry is only dropped, not disposed, because only Reader belongs to this
        /// item.
        /// </summary>
        public void Dispose()
        {
            this.CacheItem?.Dispose();
            this.Reader?.Dispose();
            this.Archive = null;
            // Cache stays at 4 after disposal, and the image cache can still be loaded again
            // later.
            _cache = 4;
        }
        /// <summary>
        /// nullだった場合キャッシュを作成する
        /// </summary>
        /// <param name="no">indexの値</param>
        public void LoadCache(int no)
        {
            // A cache that already exists is kept; the new index is ignored until ClearCache runs.
            if (this.CacheItem == null)
            {
                _cache = 1;
                this.CacheItem = new CacheItem(this,no);
            }
        }
        /// <summary>
        /// nullだった場合キャッシュを登録する
        /// </summary>
        /// <param name="image">キャッシュするデータ</param>
        /// <param name="no">そのキャッシュのindex</param>
        public void LoadCache(int no, Image image)
        {
            // When a cache already exists, the given image is not stored or disposed, so the
            // caller still owns it.
            if (this.CacheItem == null)
            {
                _cache = 2;
                // From here on the image belongs to this item and is disposed with the cache.
                this.CacheItem = new CacheItem(image,no);
            }
        }
        /// <summary>
        /// キャッシュを破棄する
        /// </summary>
        public void ClearCache()
        {
            if (this.CacheItem != null)
            {
                _cache = 3;
                this.CacheItem.Dispose();
                this.CacheItem = null;
            }
        }
    }

    /// <summary>
    /// キャッシュ
    /// </summary>
    internal class CacheItem : IDisposable
    {
        /// <summary>
        /// 画像
        /// </summary>
        public Image Image { get; private set;}
        /// <summary>
        /// 何番目のキャッシュか
        /// </summary>
        public int No { get; private set; }

        /// <summary>
        /// 指定されたindexとStreamから取得
        /// </summary>
        /// <param name="entryItem"></param>
        /// <param name="no"></param>
        public CacheItem(EntryItem entryItem, int no)
        {
            try
            {
                this.No = no;
                // Decoding reads the whole stream at once; a bad or unsupported image throws out
                // of LoadCache and leaves CacheItem null.
                var stream = entryItem.OpenStream;
                this.Image = Image.FromStream(stream);
                // An archive entry's stream is opened for this decode alone.
                if (entryItem.IsArchive)
                {
                    stream.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 登録
        /// </summary>
        /// <param name="image"></param>
        /// <param name="no"></param>
        public CacheItem(Image image, int no)
        {
            this.No = no;
            this.Image = image;
        }
        /// <summary>
        /// Image is set to null after disposal, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            this.Image?.Dispose();
            this.Image = null;
        }
    }

}
