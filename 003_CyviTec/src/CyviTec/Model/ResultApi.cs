/*
 * Carries a call's success flag, status code, error texts, typed result and response headers as
 * KeyValue items.
 */
using System.Collections.Generic;


namespace CyviTec.Model
{
    public class ResultApi<T>
    {
        public bool IsSuccess { get; set; }
        public int StatusCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorExceptions { get; set; }
        public T Result { get; set; }
        public List<KeyValue> ResponseHeaders { get; set; }
        public ResultApi()
        {
            ResponseHeaders = new List<KeyValue>();
        }
        /// <summary>
        /// ErrorExceptions stays null here. ResponseHeaders starts empty in both constructors, so
        /// callers can add headers without a null check.
        /// </summary>
        public ResultApi(int statusCode,bool isSuccess, string errorMessage, T result)
        {
            ResponseHeaders = new List<KeyValue>();
            StatusCode = statusCode;
            Result = result;
            IsSuccess = isSuccess;
            ErrorMessage = errorMessage;
        }
    }
}
