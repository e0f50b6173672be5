/*
 * Response for a paged review listing: the reviews of CurrentPage plus MaxPage.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseReviewList
    {
        public int MaxPage { get; set; }
        public int CurrentPage { get; set; }
        public List<Review> Items { get; set; }


        public ResponseReviewList() { }
    }
}
