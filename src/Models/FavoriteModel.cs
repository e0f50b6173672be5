/*
 * Thin wrapper over the favorite service calls. It keeps no state, and each method sends one
 * request and wraps or returns the reply.
 */
using D4Viewer.Contract;

namespace D4Viewer.Models
{
    public class FavoriteModel
    {
        // 一画面で表示する数
        private const int ShowNum = 25;

        public FavoriteModel()
        {
        }

        public ApiResponse<Favorite> Get(string path)
        {
            var ret = Api.Api.Call("favorite", new RequestFavorite(path));
            return new ApiResponse<Favorite>(ret);
        }

        public ApiResponse<ResponseFavoriteList> GetList(string from, string to, string titleFilter, bool orderByDesc, int page)
        {
            var ret = Api.Api.Call("favorite/list", new RequestFavoriteList(from, to, titleFilter, orderByDesc, page, ShowNum));
            return new ApiResponse<ResponseFavoriteList>(ret);
        }

        public ApiResponse<Favorite> Create(string path)
        {
            var ret = Api.Api.Call("favorite/create", new RequestCreateFavorite(path));
            return new ApiResponse<Favorite>(ret);
        }

        public ApiResponse Delete(string path)
        {
            var ret = Api.Api.Call("favorite/delete", new RequestDeleteFavorite(path));
            // The untyped reply is returned as is, since there is no cache to update.
            return ret;
        }
    }
}
