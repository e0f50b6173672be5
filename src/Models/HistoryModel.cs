/*
 * Wraps the history service calls. The constructor asks for the latest history entry and keeps its
 * Value in History. No other method changes History, so Create and Delete do not refresh it, and
 * HasHistory reflects only that first lookup.
 */
using D4Viewer.Api;
using D4Viewer.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace D4Viewer.Models
{
    public class HistoryModel
    {
        // 一画面で表示する数
        private const int ShowNum = 25;

        public History History { get; private set; }

        public bool HasHistory => History != null;

        public HistoryModel()
        {
            // Latest sends a null request body. A null Value leaves HasHistory false.
            var ret = this.Latest();
            this.History = ret.Value;
        }

        public ApiResponse<History> Get(string path)
        {
            try
            {
                return new ApiResponse<History>(Api.Api.Call("history", new RequestHistory(path)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public ApiResponse<History> Latest()
        {
            return new ApiResponse<History>(Api.Api.Call("history/latest", null));
        }

        public ApiResponse<ResponseHistoryList> List(string from, string to, string textFilter, bool orderByDesc, int page)
        {
            // The page size ShowNum (25) is sent along with the page number.
            return new ApiResponse<ResponseHistoryList>(Api.Api.Call("history/list", new RequestHistoryList(from, to, textFilter, orderByDesc, page, ShowNum)));
        }

        public ApiResponse<ResponseHistoryLatestList> LatestList(int num)
        {
            return new ApiResponse<ResponseHistoryLatestList>(Api.Api.Call("history/latest/list", new RequestHistoryLatestList(num)));
        }

        public ApiResponse<History> Create(string path, int page)
        {
            try
            {
                return new ApiResponse<History>(Api.Api.Call("history/create", new RequestCreateHistory(path, page)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public ApiResponse Delete(string path)
        {
            return Api.Api.Call("history/delete", new RequestDeleteHistory(path));
        }
    }
}
