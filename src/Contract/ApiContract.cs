/*
 * Defines untyped request and response envelopes, plus a generic response that re-types an untyped
 * one by casting its Value to T. Success is judged only by whether Value is non-null, so a
 * response built from an error message alone reports failure.
 */
namespace D4Viewer.Contract
{
    public interface IApiRequest
    {
    }
    public interface IApiResponse
    {
    }
    public class ApiRequest
    {
        public string Url { get; set; }
        public object Value { get; set; }
        public ApiRequest(string url, object req)
        {
            this.Url = url;
            this.Value = req;
        }
    }
    public class ApiResponse
    {
        public bool IsSuccess => this.Value != null;
        public object Value { get; set; }
        public string Message { get; set; }
        public ApiResponse()
        {

        }
        public ApiResponse(string errorMessage)
        {
            this.Message = errorMessage;
        }
    }

    public class ApiResponse<T> where T : class
    {
        public bool IsSuccess => this.Value != null;
        public T Value { get; set; }
        public string Message { get; set; }
        public ApiResponse()
        {

        }
        public ApiResponse(ApiResponse response)
        {
            // A null source leaves Value null, so IsSuccess stays false.
            if (response == null) return;
            // The cast throws if Value holds an object that is not a T.
            this.Value = (T)response.Value;
            this.Message = response.Message;
        }
    }
}
