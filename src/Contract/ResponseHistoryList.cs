/*
 * Response for a paged history listing: the entries of CurrentPage plus MaxPage.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseHistoryList
    {
        public int MaxPage { get; set; }
        public int CurrentPage { get; set; }
        public List<History> Items { get; set; }


        public ResponseHistoryList() { }
    }
}
