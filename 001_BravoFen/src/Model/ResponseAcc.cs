/*
 * Wraps a result of type T with a status code, an error flag and an error message.
 */
namespace BravoFen.Model
{
    public class ResponseAcc<T>
    {
        public int Code { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public T Response { get; set; }

        public ResponseAcc(int code, bool hasError, string errorMessage)
        {
            Code = code;
            HasError = hasError;
            ErrorMessage = errorMessage;
        }

        public ResponseAcc()
        {

        }
        /// <summary>
        /// Sets Code 1, no error and an empty message; the three-argument constructor leaves
        /// Response at its default.
        /// </summary>
        public ResponseAcc(T response)
        {
            Code = 1;
            HasError = false;
            ErrorMessage = string.Empty;
            Response = response;
        }
    }
}
