/*
 * Base for the package services: it holds the ConnectionStringModel whose SoftwareName each
 * derived method branches on, and it builds the ResponseAcc envelopes they return.
 */
using BravoFen.Model;

namespace BravoFen.Services
{
    public abstract class BaseService
    {
        public ConnectionStringModel DbConnection { get; set; }

        public BaseService(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        public void SetDbConnection(ConnectionStringModel dbConnection)
        {
            DbConnection = dbConnection;
        }

        public ResponseAcc<T> GetErrorReturn<T>(int code, bool hasError, string errorMessage)
        {
            return new ResponseAcc<T>
            {
                Code = code,
                HasError = hasError,
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// Success is always code 1 with HasError false and an empty ErrorMessage; error codes come
        /// from the callers.
        /// </summary>
        public ResponseAcc<T> GetSuccessReturn<T>(T response)
        {
            return new ResponseAcc<T>
            {
                Code = 1,
                HasError = false,
                ErrorMessage = string.Empty,
                Response = response
            };

        }
    }
}
