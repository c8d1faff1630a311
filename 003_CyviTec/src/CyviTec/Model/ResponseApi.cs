/*
 * Wraps a typed payload with a result code, an error flag, error and exception messages, and a
 * Total count.
 */
namespace CyviTec.Model
{
    public class ResponseApi<T>
    {
        public int Code { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public string ExceptionMessage { get; set; }
        public int Total { get; set; }
        public T FetchData { get; set; }
        /// <summary>
        /// Copies only the error state, including Code, from a response of any payload type,
        /// leaving Total and FetchData as they were.
        /// </summary>
        public void CopyError<Tv>(ResponseApi<Tv> res)
        {
            Code = res.Code;
            ErrorMessage = res.ErrorMessage;
            ExceptionMessage = res.ExceptionMessage;
            HasError = res.HasError;

        }
    }
}
