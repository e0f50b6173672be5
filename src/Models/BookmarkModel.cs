/*
 * Wraps the bookmark service calls and keeps a local cache of the bookmarks for one target, which
 * the constructor fills through GetTargetList. Create, Delete and DeleteAll change that cache only
 * after the service reports success. HasBookmark and HasBookmarkOnPage answer from the cache
 * without calling the service.
 */
using D4Viewer.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace D4Viewer.Models
{
    public class BookmarkModel
    {
        // 一画面で表示する数
        private const int ShowNum = 25;

        public IReadOnlyList<Bookmark> Bookmarks => this._list;

        public bool HasBookmark => 0 < _list.Count;

        private List<Bookmark> _list = new List<Bookmark>();


        public BookmarkModel(string path)
        {
            GetTargetList(path);
        }

        public ApiResponse<Bookmark> Get(string path, int page, int nextPage = -1)
        {
            var ret = Api.Api.Call("bookmark", new RequestBookmark(path, page, nextPage));
            return new ApiResponse<Bookmark>(ret);
        }

        public ApiResponse<ResponseBookmarkList> GetList(string from, string to, string textFilter, bool orderByDesc, int page)
        {
            var ret = Api.Api.Call("bookmark/list", new RequestBookmarkList(from, to, textFilter, orderByDesc, page, ShowNum));
            return new ApiResponse<ResponseBookmarkList>(ret);
        }

        public ApiResponse<List<Bookmark>> GetTargetList(string path)
        {
            try
            {
                var ret = new ApiResponse<List<Bookmark>>(Api.Api.Call("bookmark/list/target", new RequestTargetBookmarkList(path)));

                this._list.Clear();
                // The cache is cleared first, so a null or empty Value leaves it empty. With a
                // null Value the lifted comparison 0 < null is false.
                if (0 < ret.Value?.Count)
                {
                    // The list returned by Value becomes the cache itself rather than a copy, so
                    // later Add and Remove calls change that instance.
                    this._list = ret.Value;
                }

                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public ApiResponse<Bookmark> Create(string path, int page)
        {
            var ret = new ApiResponse<Bookmark>(Api.Api.Call("bookmark/create", new RequestCreateBookmark(path, page)));
            // The cache holds at most one entry per page, and only what the service created.
            if (ret.IsSuccess && !this._list.Any(x => x.Page == page))
            {
                this._list.Add(ret.Value);
            }
            return ret;
        }

        public ApiResponse Delete(string path, int page, int nextPage = -1)
        {
            var ret = Api.Api.Call("bookmark/delete", new RequestDeleteBookmark(path, page, nextPage));
            if (ret.IsSuccess)
            {
                var find = this._list.FirstOrDefault(x => x.Page == page);
                if (find != null)
                {
                    this._list.Remove(find);
                }

                // nextPage -1 means there is no second page; otherwise the bookmark on that page
                // is dropped from the cache too. Only the first cached match for each page is
                // removed.
                if (nextPage != -1)
                {
                    find = this._list.FirstOrDefault(x => x.Page == nextPage);
                    if (find != null)
                    {
                        this._list.Remove(find);
                    }
                }
            }
            return ret;
        }

        public ApiResponse DeleteAll(string path)
        {
            // Page arguments 0, 0 are passed; the cached list is cleared once the service succeeds.
            var ret = Api.Api.Call("bookmark/delete/all", new RequestDeleteBookmark(path, 0, 0));
            if (ret.IsSuccess)
            {
                this._list.Clear();
            }
            return ret;
        }

        public bool HasBookmarkOnPage(int page, int nextPage = -1)
        {
            // Example: page 4 with nextPage 5 is true when page 4 or page 5 has a cached bookmark.
            // With the default -1, only page matches, unless a bookmark has Page -1.
            return _list.Any(x => x.Page == page || x.Page == nextPage);
        }
    }
}
