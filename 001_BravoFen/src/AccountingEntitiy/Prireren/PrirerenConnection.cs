/*
 * An EF Core context over the Prireren data model that takes a SQL Server connection string when
 * it is built. OnConfiguring applies that string unless options are already configured. Filter and
 * ReadResult run raw SQL text on the context's underlying connection: each opens the connection,
 * loads the rows into a DataTable and closes it again.
 */
using BravoFen.AccountingEntitiy.Prireren.DAL;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;

namespace BravoFen.AccountingEntitiy.Prireren
{
    public class PrirerenConnection: PrirerenContext
    {
        private string connection;

        public string Connection
        {
            get { return connection; }
            set { connection = value; }
        }
        public PrirerenConnection(string str)
        {
            connection = str;

        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // IsConfigured is true when options were already supplied, so the stored string is
            // applied only when none were.
            if (!optionsBuilder.IsConfigured )
            {
                optionsBuilder.UseSqlServer(connection);
            }
        }
        public DataTable Filter(string query, string title)
        {
            DataTable dataTable = new DataTable();
            var cmd = Database.GetDbConnection().CreateCommand();
            cmd.CommandText = query;
            cmd.Connection.Open();
            dataTable.Load(cmd.ExecuteReader());
            cmd.Connection.Close();
            return dataTable;
        }
        /// <summary>
        /// This returns the first column of the first row. An empty result throws, because Rows[0]
        /// does not exist.
        /// </summary>
        public Object ReadResult(string v)
        {
            DataTable dataTable = new DataTable();
            var cmd = Database.GetDbConnection().CreateCommand();
            cmd.CommandText = v;
            cmd.Connection.Open();
            dataTable.Load(cmd.ExecuteReader());
            cmd.Connection.Close();
            return dataTable.Rows[0][0];
        }
    }
}
