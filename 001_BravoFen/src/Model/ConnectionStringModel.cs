/*
 * Holds the parts of a database connection (server, database, user, password) together with the
 * full string, and converts in both directions. Builder assembles AbslouteConnection from the
 * parts in an OLE DB or SqlClient style chosen by SoftwareName, while DBuilder splits a full
 * string back into parts. The constructor used decides the direction, and YearCode and AccUserId
 * are only carried along.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Linq;

namespace BravoFen.Model
{
    public class ConnectionStringModel
    {
        public string AbslouteConnection { get; set; }
        public string SoftwareName { get; set; }
        public string ServerName { get; set; }
        public string DataBaseName { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string YearCode { get; set; }
        public int AccUserId { get; set; }
        public ConnectionStringModel()
        {

        }

        /// <summary>
        /// AbslouteConnection keeps the string as passed, and DBuilder fills the parts from it;
        /// Builder is not called, so the string is never rebuilt.
        /// </summary>
        public ConnectionStringModel(string connectionstring, string softName, string yearCode, int accUserId)
        {
            SoftwareName = softName;
            AbslouteConnection = connectionstring;
            DBuilder(connectionstring);
            YearCode = yearCode;
            AccUserId = accUserId;
        }

        /// <summary>
        /// Builder runs last because it reads every part set above, and it stores its result in
        /// AbslouteConnection.
        /// </summary>
        public ConnectionStringModel(string serverName, string dataBaseName, string user, string password, string appName, string yearCode, int accUserId)
        {
            ServerName = serverName;
            DataBaseName = dataBaseName;
            User = user;
            Password = password;
            SoftwareName = appName;
            YearCode = yearCode;
            AccUserId = accUserId;
            Builder();
        }

        /// <summary>
        /// SoftwareName is compared exactly, case included, and must be non-null; a name matching
        /// none of the four branches returns an empty string and leaves AbslouteConnection
        /// unchanged.
        /// </summary>
        public string Builder()
        {
            string connection = string.Empty;
            if (SoftwareName.Equals("Solrirex"))
            {                 // ادرس پارسیان //
                // For example, ServerName ".", DataBaseName "db" and User "" give
                // "Provider=SQLOLEDB;Data Source=.;Initial Catalog=db;Integrated Security=SSPI".
                connection = "Provider=SQLOLEDB;Data Source=" + ServerName;
                if (DataBaseName.Length > 0)
                {
                    connection += ";Initial Catalog=" + DataBaseName;
                }
                if ((User != "") && (User != null))
                {
                    connection += ";User ID=" + User;
                    // The password is written only when a user is given; with no user, Windows
                    // authentication is used and any password is left out.
                    if (Password != "")
                    {
                        connection += ";Password=" + Password;
                    }
                }
                else
                {
                    connection += ";Integrated Security=SSPI";
                }
                AbslouteConnection = connection;
            }
            else if (SoftwareName.Equals("Prireren"))
            {
                // ادرس سنا فروشگاه //
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder["Data Source"] = ServerName;
                builder["Initial Catalog"] = DataBaseName;
                // These Length checks need User and Password to be non-null, unlike the
                // null-tolerant test on User in the OLE DB branches.
                if (User.Length > 0)
                {
                    builder["user id"] = User;
                }
                if (Password.Length > 0)
                {
                    builder["Password"] = Password;
                }
                connection = builder.ConnectionString;
                AbslouteConnection = connection;
            }
            else if (SoftwareName.Equals("SolrirexPlus"))
            {
                // ادرس پارسیان پلاس //
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder["Data Source"] = ServerName;
                builder["Initial Catalog"] = DataBaseName;

                if (User.Length > 0)
                {
                    builder["user id"] = User;
                }
                if (Password.Length > 0)
                {
                    builder["Password"] = Password;
                }
                // Only this branch adds Trust Server Certificate, so the server's certificate is
                // accepted without chain validation; otherwise it matches Prireren.
                builder["Trust Server Certificate"] = "True";

                connection = builder.ConnectionString;
                AbslouteConnection = connection;
            }
            else if (SoftwareName.Equals("Other"))
            {
                connection = "Provider=SQLOLEDB;Data Source=" + ServerName;
                if (DataBaseName.Length > 0)
                {
                    connection += ";Initial Catalog=" + DataBaseName;
                }
                if ((User != "") && (User != null))
                {
                    connection += ";User ID=" + User;
                    if (Password != "")
                    {
                        connection += ";Password=" + Password;
                    }
                }
                else
                {
                    connection += ";Integrated Security=SSPI";
                }
                AbslouteConnection = connection;
            }
            return connection;
        }

        #region Function

        /// <summary>
        /// Recognizes the OLE DB format by its Provider=SQLOLEDB text and parses it by hand,
        /// handing any other format to SqlConnectionStringBuilder.
        /// </summary>
        public void DBuilder(string connection)
        {
            // A blank string gives "." and "db" and leaves User and Password unchanged.
            if (String.IsNullOrWhiteSpace(connection))
            {
                ServerName = ".";
                DataBaseName = "db";
                return;
            }

            if (connection.Contains("Provider=SQLOLEDB"))
            {
                // ✅ برای پارسیان — پارس کردن دستی
                foreach (var part in connection.Split(';'))
                {
                    // A part is used only if it splits into exactly two pieces, so "Password=a=b"
                    // yields three and Password stays unset.
                    var kv = part.Split('=');
                    if (kv.Length == 2)
                    {
                        string key = kv[0].Trim();
                        string value = kv[1].Trim();

                        // Keys match case-insensitively; Provider, Integrated Security and any
                        // other keys are ignored.
                        if (key.Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                            ServerName = value;
                        else if (key.Equals("Initial Catalog", StringComparison.OrdinalIgnoreCase))
                            DataBaseName = value;
                        else if (key.Equals("User ID", StringComparison.OrdinalIgnoreCase))
                            User = value;
                        else if (key.Equals("Password", StringComparison.OrdinalIgnoreCase))
                            Password = value;
                    }
                }
            }
            else
            {
                // ✅ برای سنا — با SqlConnectionStringBuilder
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connection);
                // SqlConnectionStringBuilder throws on a string it cannot parse, and that
                // exception reaches the caller.
                ServerName = builder.DataSource;
                DataBaseName = builder.InitialCatalog;
                // An unset user id or password comes out as an empty string.
                User = builder.ContainsKey("User ID") ? builder["User ID"].ToString() : "";
                Password = builder.ContainsKey("Password") ? builder["Password"].ToString() : "";
            }

        }
        #endregion
    }
}
