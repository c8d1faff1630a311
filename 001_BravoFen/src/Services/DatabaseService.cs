/*
 * Runs raw SQL and connection checks against the accounting database that DbConnection describes,
 * choosing a helper from SoftwareName: JDataBase for Solrirex and Other, PrirerenConnection or
 * PrirerenHelper for SoftWareNameSoakn, and SolrirexPlusHelper or an EF Core context for
 * SolrirexPlus. Query methods wrap their results in ResponseAcc, with code 0 for a failed query
 * and code 2 for an unrecognized package, while connection tests return a plain bool.
 * FetchFiscalYears builds picker entries from local folders, the SolrirexPlus year table or the
 * server's database list. The static ConnectionBuilder overloads create the ConnectionStringModel
 * that the other calls depend on.
 */
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Helper;
using BravoFen.Model;
using CyviTec.Model;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// Raw query and connection operations. Solrirex and Other check JDataBase.HasError after each
    /// call, while Prireren wraps the result as success with no error check (a failing statement throws).
    /// </summary>
    public class DatabaseService : BaseService
    {
        /// <summary>
        /// Static shorthand so a call can be chained, e.g.
        /// DatabaseService.With(conn).RunQuery(sql).
        /// </summary>
        public static DatabaseService With(ConnectionStringModel dbConnection) => new DatabaseService(dbConnection);

        public DatabaseService(ConnectionStringModel dbConnection) : base(dbConnection) { }

        /// <summary>
        /// Tests the given connection string, not DbConnection, but SoftwareName still picks the
        /// helper. Solrirex, Other and any unknown value all use JDataBase.
        /// </summary>
        public async Task<bool> TestConnect(string connection)
        {
            // DbConnection must still be set here, because its SoftwareName chooses which helper
            // opens the given string.
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                return await PrirerenHelper.With(connection).TestConnection();
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                // The SolrirexPlus helper is disposable, so the using block releases it after the
                // test completes.
                using (var helper = SolrirexPlusHelper.With(connection))
                {
                    return await helper.TestConnection();
                }
            }
            return await JDataBase.With(connection).TestConnection();
        }

        /// <summary>
        /// Returns rows as a DataTable; the Solrirex and Other branches run the same JDataBase
        /// path.
        /// </summary>
        public async Task<ResponseAcc<DataTable>> RunQuery(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // A separate instance is kept so its HasError can be read after Select.
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                var result = await jDataBase.Select(query);
                // HasError holds an error message; an empty string means Select recorded no error,
                // so the result is returned.
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                // Code 0 marks a failed query, distinct from code 2 for an unknown package, and
                // carries the JDataBase message.
                return GetErrorReturn<DataTable>(0, true, jDataBase.HasError);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // JDataBase is OLE DB, which cannot open Prireren's SqlClient connection string, so
                // Prireren's own connection runs the query as given (its errors are thrown).
                var result = await Task.Run(() => new PrirerenConnection(DbConnection.AbslouteConnection).Filter(query, ""));
                // This branch never builds an error envelope; a DataTable from Filter is always
                // wrapped as success.
                return GetSuccessReturn(result);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameOther)
            {
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                var result = await jDataBase.Select(query);
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                return GetErrorReturn<DataTable>(0, true, jDataBase.HasError);
            }
            // An unrecognized package, SolrirexPlus included, gets code 2 because this method has
            // no query path for it.
            return GetErrorReturn<DataTable>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// Same branching as RunQuery, but rows are mapped to a List of T instead of a DataTable.
        /// </summary>
        public async Task<ResponseAcc<List<T>>> RunQueryAsync<T>(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                var result = await jDataBase.SelectToList<T>(query);
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                return GetErrorReturn<List<T>>(0, true, jDataBase.HasError);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // The Prireren DataTable is turned into a List of T by DataTools.ConvertDataTable,
                // again without an error check.
                var result = DataTools.ConvertDataTable<T>(await Task.Run(() => new PrirerenConnection(DbConnection.AbslouteConnection).Filter(query, "")), false);
                return GetSuccessReturn(result);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameOther)
            {
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                var result = await jDataBase.SelectToList<T>(query);
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                return GetErrorReturn<List<T>>(0, true, jDataBase.HasError);
            }
            return GetErrorReturn<List<T>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// For statements that return no rows. The bool comes from JDataBase.ExecuteQuery (true for
        /// Prireren once the statement has run) and is wrapped as the response.
        /// </summary>
        public async Task<ResponseAcc<bool>> ExecuteQuery(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                // ExecuteQuery's bool is passed through as Response; success here only means
                // HasError stayed empty.
                var result = await jDataBase.ExecuteQuery(query);
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                return GetErrorReturn<bool>(0, true, jDataBase.HasError);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // The row mapper r => 0 discards any rows; the call is awaited only so the
                // statement runs before true is returned.
                await PrirerenHelper.With(DbConnection.AbslouteConnection).SqlQueryAsync(query, r => 0);
                return GetSuccessReturn(true);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameOther)
            {
                var jDataBase = new JDataBase(DbConnection.AbslouteConnection);
                var result = await jDataBase.ExecuteQuery(query);
                if (jDataBase.HasError.Length == 0)
                {
                    return GetSuccessReturn(result);
                }
                return GetErrorReturn<bool>(0, true, jDataBase.HasError);
            }
            return GetErrorReturn<bool>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// Tests DbConnection's own connection. Unlike the string overload, Other and any
        /// unrecognized name get false without a connection attempt.
        /// </summary>
        public async Task<bool> TestConnect()
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                return await JDataBase.With(DbConnection.AbslouteConnection).TestConnection();
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                return await PrirerenHelper.With(DbConnection.AbslouteConnection).TestConnection();
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using (var helper = SolrirexPlusHelper.With(DbConnection.AbslouteConnection))
                {
                    return await helper.TestConnection();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the choices for the year or database picker. Empty results and failures come
        /// back as entries with Value "No" inside the list, not as errors. For Prireren and Other, a
        /// failure gives an empty list.
        /// </summary>
        public async Task<List<KeyValue>> FetchFiscalYears(string serverName, string softname, string userSa = "", string Pass = "", string database = "")
        {
            // An empty or "N" package name is treated as Other, so it takes the server
            // database-listing branch.
            if (softname == "" || softname == "N")
            {
                softname = "Other";
            }
            var result = new List<KeyValue>();
            if (softname == AccConstants.SoftWareNameSolrirex)
            {
                // Solrirex keeps each fiscal year as a folder under this path. For example, a
                // folder named 1400 becomes Key "1400" and Value "db_1400".
                var rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Solrirex\\Data\\";
                // The server, user and password arguments are not used here; the folders are read
                // on the machine running this code.
                if (Directory.Exists(rootFolder))
                {
                    var subFolders = Directory.GetDirectories(rootFolder);
                    if (subFolders.Length != 0)
                    {
                        foreach (var item in subFolders)
                        {
                            // Appending a backslash makes GetDirectoryName return the folder path
                            // itself, so Name is the last segment: ...\Data\1400 becomes
                            // ...\Data\1400\, then ...\Data\1400, then 1400.
                            var directoryName = new DirectoryInfo(Path.GetDirectoryName(item + "\\")).Name;
                            result.Add(new KeyValue { Value = "db_" + directoryName, Key = directoryName });
                        }
                    }
                    else
                    {
                        result.Add(new KeyValue { Value = "No", Key = "سال مالی پیدا نشد" });
                    }
                }
                else
                {
                    result.Add(new KeyValue { Value = "No", Key = "پارسیان پیدا نشد" });
                }
                return result;
            }
            else if (softname == AccConstants.SoftWareNameSolrirexPlus)
            {
                try
                {
                    // This branch also ignores the server arguments and opens
                    // DbConnection.AbslouteConnection through an EF Core SQL Server context, so
                    // DbConnection must point at the SolrirexPlus database.
                    var option = new DbContextOptionsBuilder<SolrirexSoftDBContext>()
                                    .UseSqlServer(DbConnection.AbslouteConnection).Options;


                    using var plusContext = new SolrirexSoftDBContext(option);
                    // Every row of TblFinancialYears is loaded; each becomes Value = Code as text
                    // and Key = Title.
                    var years = await plusContext.TblFinancialYears.ToListAsync();
                    if (years.Count > 0)
                    {
                        foreach (TblFinancialYear item in years)
                        {
                            result.Add(new KeyValue { Value = item.Code.ToString(), Key = item.Title });
                        }
                    }
                    else
                        result.Add(new KeyValue { Value = "No", Key = "سال مالی پیدا نشد" });
                }
                catch (Exception e)
                {
                    // A failure is logged rather than returned, and the caller gets whatever
                    // result holds, which is empty when the query itself failed.
                    LogUtils.WriteException(e.ToString(), "لیست سال مالی پلاس", "BravoFen");
                }
                return result;
            }
            else if (softname == AccConstants.SoftWareNameSoakn || softname == AccConstants.SoftWareNameOther)
            {
                // Task.Run moves the blocking SqlConnection Open and GetSchema calls onto the
                // thread pool.
                var resultDb = await Task<List<KeyValue>>.Run(() =>
                {
                    var keyValues = new List<KeyValue>();
                    try
                    {
                        var constr = new SqlConnectionStringBuilder();
                        constr.DataSource = serverName;
                        // A blank userSa selects Windows integrated security; a password is
                        // applied only when a user is given and Pass is not blank.
                        if (userSa != "")
                        {
                            constr.UserID = userSa;
                            if (Pass != "")
                                constr.Password = Pass;
                        }
                        else
                            constr.IntegratedSecurity = true;
                        var conn = new SqlConnection(constr.ConnectionString);
                        conn.Open();

                        var databasesTable = conn.GetSchema("Databases"); // this table use to fetch all database inside your sql connection
                        conn.Close();
                        // Each row's database_name serves as both Key and Value, so the picker
                        // returns the database name itself.
                        for (int i = 0; i < databasesTable.Rows.Count; i++)
                        {
                            keyValues.Add(new KeyValue { Key = databasesTable.Rows[i]["database_name"].ToString(), Value = databasesTable.Rows[i]["database_name"].ToString() });
                        }
                    }
                    catch (Exception)
                    {
                    }
                    return keyValues;
                });
                // The lambda always returns its own list, which is empty after a failure, and
                // those entries are appended to result.
                result.AddRange(resultDb ?? new List<KeyValue>());
            }
            else
            {
                // An unrecognized package gets a single entry built by the two-argument KeyValue
                // constructor, not the Value "No" form used above.
                result.Add(new KeyValue("حسابداری پیدا نشد", "db"));
            }
            return result;
        }

        /// <summary>
        /// Static helper that forwards its arguments unchanged, in order, to the matching
        /// ConnectionStringModel constructor.
        /// </summary>
        public static ConnectionStringModel ConnectionBuilder(string serverName, string dataBaseName, string user, string password, string softName, string yearCdoe, int accUserId)
        {
            return new ConnectionStringModel(serverName, dataBaseName, user, password, softName, yearCdoe, accUserId);
        }

        /// <summary>
        /// Variant for a ready-made connection string; the other three values are passed through as
        /// they are.
        /// </summary>
        public static ConnectionStringModel ConnectionBuilder(string connectionstring, string softName, string yearCdoe, int accUserId)
        {
            return new ConnectionStringModel(connectionstring, softName, yearCdoe, accUserId);
        }
    }
}
