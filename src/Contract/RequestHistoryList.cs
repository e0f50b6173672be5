/*
 * Request payload for a paged history listing. It carries From and To bounds as strings, a title
 * filter, the sort direction, the page wanted and the number of rows shown per page.
 */
namespace D4Viewer.Contract
{
    public class RequestHistoryList
    {
        public string From { get; set; }
        public string To { get; set; }
        public string TitleFilter { get; set; }
        public bool OrderByDesc { get; set; }
        public int Page { get; set; }
        public int ShowNum { get; set; }


        public RequestHistoryList(
            string from,
            string to,
            string textFilter,
            bool orderByDesc,
            int page,
            int showNum
        )
        {
            this.From = from;
            this.To = to;
            // The constructor's textFilter parameter is stored as TitleFilter.
            this.TitleFilter = textFilter;
            this.OrderByDesc = orderByDesc;
            this.Page = page;
            this.ShowNum = showNum;
        }
    }
}
