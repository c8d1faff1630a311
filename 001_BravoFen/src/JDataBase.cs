/*
 * Wraps a single OleDbConnection and runs text SQL on it through Task.Run. Each data call raises
 * the static RequestHandler with 1 and a wait message before the work and with 0 after it. It
 * opens the connection only when it is closed, and closes it after the command or in the catch.
 * Failures are logged through LogUtils and not thrown, so callers read them from the return value
 * or from HasError. The connection and HasError belong to the instance, so calls that overlap on
 * one instance share them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Threading.Tasks;
using CyviTec.Helper;
using CyviTec.Tools;

namespace BravoFen
{
    public class JDataBase
    {
        /// <summary>
        /// Wait message sent with code 1 to RequestHandler at the start of every data call.
        /// </summary>
        private const string start = "صبور باشید،در حال ارتباط با سیستم حسابداری";
        private OleDbConnection Connection;
        public OleDbConnection con {
            get
            {
                 return Connection;
            }
            set
            {
                this.Connection = value;
            }
        }
        /// <summary>
        /// Static, so every subscriber hears every instance's calls. It is invoked with a number (1
        /// when work begins, 0 when it ends) and a message.
        /// </summary>
        public static event ConnectToServerHandler RequestHandler;

        private string _connectionString;

        public string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }
        /// <summary>
        /// Select, SelectToList and ExecuteQuery set this to an empty string on success and to a
        /// message on failure. RunAsyncCommand sets it only on success, so a failed run leaves the
        /// earlier value.
        /// </summary>
        public string? HasError { get; set; }

        /// <summary>
        /// Factory equal to the constructor, for chained use.
        /// </summary>
        public static JDataBase With(string connectionString)
        {
            return new JDataBase(connectionString);
        }

        public JDataBase(string connectionString)
        {
            _connectionString = connectionString;
            // The connection is created here but not opened; each query method opens it when it
            // finds it closed.
            Connection = new OleDbConnection(_connectionString);
        }
        /// <summary>
        /// Opens the connection if it is closed; the caller awaits it, and a failure reaches the caller.
        /// </summary>
        public async Task OpenAsync()
        {
            if (Connection.State == ConnectionState.Closed)
            {
                await this.Connection.OpenAsync();
            }
        }

        /// <summary>
        /// Contains no await, so it closes synchronously and callers cannot await it. It acts only
        /// in the Open state.
        /// </summary>
        public async void CloseAsync()
        {
            if (Connection.State == ConnectionState.Open)
            {
                this.Connection.Close();
            }
        }

        /// <summary>
        /// Returns the table even on failure, empty or partly loaded, so only HasError tells a
        /// failed query from one with no rows.
        /// </summary>
        public async Task<DataTable> Select(string str)
        {
            RequestHandler?.Invoke(1, start);

            // Task.Run moves the blocking OleDb open, execute and load calls off the caller's
            // thread; awaiting it unwraps the DataTable.
            var task = await Task.Run(() =>
            {
                var DataTable = new DataTable();
                try
                {
                    // Any state other than Closed reuses the connection as it is, without
                    // reopening.
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                    }
                    var t = new OleDbCommand(str, Connection)
                    {
                        CommandType = CommandType.Text
                    };
                    var reader = t.ExecuteReader();
                    DataTable.Load(reader);
                    // Not reached when ExecuteReader or Load throws; the catch then closes the
                    // connection.
                    Connection.Close();
                    HasError = string.Empty;
                }
                catch (Exception exception)
                {
                    // The log entry carries the exception message together with the SQL text that
                    // failed.
                    LogUtils.WriteException(exception.Message, str + " اجرای دستور Select ", "BravoFen");
                    Connection.Close();
                    HasError = "خطایی در حین دریافت اطلاعات از پایگاه داده رخ داده است تنظیمات بانک اطلاعاتی را بررسی کنید";
                }

                return DataTable;
            });

            RequestHandler?.Invoke(0, "پایان عملیات اتصال به پایگاه داده");
            return task;
        }

        /// <summary>
        /// Same flow as Select, then rows become T through DataTools.ConvertDataTable with false.
        /// On failure the conversion still runs, on the empty table.
        /// </summary>
        public async Task<List<T>> SelectToList<T>(string str)
        {
            RequestHandler?.Invoke(1, start);

            var task = await Task.Run(() =>
            {
                var DataTable = new DataTable();
                try
                {
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                    }
                    var t = new OleDbCommand(str, Connection)
                    {
                        CommandType = CommandType.Text
                    };
                    var reader = t.ExecuteReader();
                    DataTable.Load(reader);
                    Connection.Close();
                    HasError = string.Empty;
                }
                catch (Exception exception)
                {
                    LogUtils.WriteException(exception.Message, str + " اجرای دستور Select ", "BravoFen");
                    Connection.Close();
                    HasError = "خطایی در حین دریافت اطلاعات از پایگاه داده رخ داده است تنظیمات بانک اطلاعاتی را بررسی کنید";
                }
                // Runs inside the task, after the try/catch, so its result is what the caller
                // awaits.
                return DataTools.ConvertDataTable<T>(DataTable, false);
            });

            RequestHandler?.Invoke(0, "پایان عملیات اتصال به پایگاه داده");
            return task;
        }

        /// <summary>
        /// Returns true only when ExecuteNonQuery completes. Like Select it calls Open only when
        /// the connection is closed.
        /// </summary>
        public async Task<bool> ExecuteQuery(string str)
        {
            RequestHandler?.Invoke(1, start);
            var task = await Task.Run(() =>
            {
                var retVal = false;
                try
                {
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                    }
                    OleDbCommand queryCommand = new OleDbCommand(str, Connection)
                    {
                        CommandType = CommandType.Text
                    };
                    // The affected-row count is discarded; true means only that no exception was
                    // thrown, even when zero rows changed.
                    queryCommand.ExecuteNonQuery();
                    Connection.Close();
                    HasError = string.Empty;
                    retVal = true;
                }
                catch (Exception exception)
                {
                    HasError = "خطایی در حین اجرای دستور پایگاه داده رخ داده است تنظیمات پایگاه داده را بررسی کنید و یا با واحد پشتیبانی تماس بگیرید";
                    Connection.Close();
                    // Logs the message, the SQL and any inner exception message, each on its own
                    // line.
                    LogUtils.WriteException(exception.Message + "\n" + str + "\n" + exception.InnerException?.Message, "اجرای دستور پایگاه داده ExecuteQuery", "BravoFen");
                }
                return retVal;
            });
            RequestHandler?.Invoke(0, "پایان عملیات اتصال به پایگاه داده");
            return task;
        }

        /// <summary>
        /// Like ExecuteQuery, but it opens with OpenAsync inside an async lambda. On failure it
        /// returns false without changing HasError.
        /// </summary>
        public async Task<bool> RunAsyncCommand(string str)
        {
            RequestHandler?.Invoke(1, start);

            // The lambda is async, so Task.Run unwraps the inner Task<bool> and the await yields
            // the bool.
            var task = await Task.Run(async () =>
            {
                try
                {
                    if (Connection.State == ConnectionState.Closed)
                    {
                        await Connection.OpenAsync();
                    }
                    OleDbCommand queryCommand = new OleDbCommand(str, Connection)
                    {
                        CommandType = CommandType.Text
                    };
                    queryCommand.ExecuteNonQuery();
                    Connection.Close();
                    HasError = string.Empty;
                    return true;
                }
                catch (Exception exception)
                {
                    LogUtils.WriteException(exception.Message, "اجرای دستور پایگاه داده ExecuteQuery", "BravoFen");
                    Connection.Close();
                    return false;
                }
            });

            RequestHandler?.Invoke(0, "پایان عملیات اتصال به پایگاه داده");
            return task;
        }

        /// <summary>
        /// Overwrites the live connection's ConnectionString but not _connectionString. Later
        /// queries use the tested string until TestConnection() restores the stored one.
        /// </summary>
        public async Task<bool> TestConnection(string connection)
        {
            RequestHandler?.Invoke(1, start);

            Connection.ConnectionString = connection;
            var task = await Task.Run(() =>
            {
                try
                {
                    Connection.Open();
                    Connection.Close();
                    return true;
                }
                catch (Exception) { return false; }
            });

            RequestHandler?.Invoke(0, "پایان عملیات اتصال به سرور");
            return task;
        }
        /// <summary>
        /// Restores the stored connection string, then probes it with a Select on tbl_goodsgroup.
        /// Because Select raises its own events, subscribers see two 1/0 pairs.
        /// </summary>
        public async Task<bool> TestConnection()
        {
            RequestHandler?.Invoke(1, start);
            Connection.ConnectionString = _connectionString;
            string stt = "select * from tbl_goodsgroup";
            await Select(stt);
            RequestHandler?.Invoke(0, "پایان عملیات اتصال به سرور");

            // Select has just set HasError, empty on success, so an empty value means the probe
            // worked.
            if (HasError.Length == 0)
            {
                return true;
            }
            return false;
        }

    }
}
