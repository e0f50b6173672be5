/*
 * Request payload for a paged review listing. It has the same From, To, title filter, sort
 * direction, Page and ShowNum fields as the history list request, plus ScoreFilter, an integer
 * score to filter by.
 */
namespace D4Viewer.Contract
{
    public class RequestReviewList
    {
        public string From { get; set; }
        public string To { get; set; }
        public int ScoreFilter { get; set; }
        public string TitleFilter { get; set; }
        public bool OrderByDesc { get; set; }
        public int Page { get; set; }
        public int ShowNum { get; set; }


        public RequestReviewList(
            string from,
            string to,
            int scoreFilter,
            string textFilter,
            bool orderByDesc,
            int page,
            int showNum
        )
        {
            this.From = from;
            this.To = to;
            this.ScoreFilter = scoreFilter;
            // The textFilter argument is stored as TitleFilter, matching RequestHistoryList.
            this.TitleFilter = textFilter;
            this.OrderByDesc = orderByDesc;
            this.Page = page;
            this.ShowNum = showNum;
        }
    }
}
