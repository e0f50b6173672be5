/*
 * Response holding history entries. Items is null until assigned.
 */
namespace D4Viewer.Contract
{
    using System.Collections.Generic;

    public class ResponseHistoryLatestList
    {
        public List<History> Items { get; set; }


        public ResponseHistoryLatestList() { }
    }
}
