/*
 * Wraps the review service calls and caches one Review. Get, Create and Update store the reply's
 * Value without checking IsSuccess. Delete clears the cache only on success.
 */
using D4Viewer.Contract;

namespace D4Viewer.Models
{
    public class ReviewModel
    {
        // 一画面で表示する数
        private const int ShowNum = 25;

        public Review Review { get; private set; }

        /// <summary>
        /// True while a Review is cached.
        /// </summary>
        public bool HasReview => Review != null;

        public ReviewModel()
        {

        }

        public ApiResponse<Review> Get(string path)
        {
            var ret = new ApiResponse<Review>(Api.Api.Call("review", new RequestReview(path)));
            Review = ret.Value;
            return ret;
        }

        public ApiResponse<ResponseReviewList> GetList(string from, string to, int scoreFilter, string textFilter, bool orderByDesc, int page)
        {
            // The score filter and the ShowNum page size go with the request, and the cache is not
            // touched.
            var ret = Api.Api.Call("review/list", new RequestReviewList(from, to, scoreFilter, textFilter, orderByDesc, page, ShowNum));
            return new ApiResponse<ResponseReviewList>(ret);
        }

        public ApiResponse<Review> Create(string path, string title, int score, string comment)
        {
            var ret = new ApiResponse<Review>(Api.Api.Call("review/create", new RequestCreateReview(path, title, score, comment)));
            Review = ret.Value;
            return ret;
        }

        /// <summary>
        /// createAt is optional and is passed through as null when omitted.
        /// </summary>
        public ApiResponse<Review> Update(string path, string title, int score, string comment, string? createAt = null)
        {
            var ret = new ApiResponse<Review>(Api.Api.Call("review/update", new RequestUpdateReview(path, title, score, comment, createAt)));
            Review = ret.Value;
            return ret;
        }

        public ApiResponse Delete(string path)
        {
            var ret = Api.Api.Call("review/delete", new RequestDeleteReview(path));
            if (ret.IsSuccess)
            {
                Review = null;
            }
            return ret;
        }
    }
}
