/*
 * Lists the databases on a SQL Server instance by running sp_databases under Windows
 * authentication and wrapping each name in a DataBaseList.
 */
using BravoFen.Model;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.Helper
{
    public class DataBaseHelper
    {
        public static DataBaseHelper With()
        {
            return new DataBaseHelper();
        }
        public async Task<List<DataBaseList>> GetDatabaseList(string servername)
        {
            List<DataBaseList> dbList = new List<DataBaseList>();
            // Only the server name is given, with no user or catalog, so the call runs as the
            // current Windows account against its default database.
            string connectionstring = @"Data Source=" + servername + "; Integrated Security=True;";
            using (SqlConnection con = new SqlConnection(connectionstring))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("exec sp_databases", con))
                {
                    using (SqlDataReader item = await cmd.ExecuteReaderAsync())
                    {
                        while (item.Read())
                        {
                            // Only the first column of each row is read, which sp_databases
                            // returns as the database name.
                            DataBaseList dbitem = new DataBaseList { name = item[0].ToString() };
                            dbList.Add(dbitem);
                        }
                    }
                }
                con.Close();
            }
            return dbList;
        }
    }
}
