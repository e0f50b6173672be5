/*
 * Request payload carrying a count, Num, for the latest-history listing.
 */
namespace D4Viewer.Contract
{
    public class RequestHistoryLatestList
    {
        public int Num { get; set; }


        public RequestHistoryLatestList(int num)
        {
            this.Num = num;
        }
    }
}
