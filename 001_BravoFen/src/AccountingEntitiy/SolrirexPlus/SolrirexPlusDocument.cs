/*
 * Holds a database connection, set through With or the connection constructor, and a CPrinter
 * string property that callers read or assign. There are no document queries yet.
 */
using Microsoft.EntityFrameworkCore;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    public class SolrirexPlusDocument : BaseEntity
    {
        public SolrirexPlusDocument()
        {
        }


        /// <summary>
        /// مشخصات چاپگر 
        /// </summary>
        public string CPrinter { get; set; }

        public static SolrirexPlusDocument With(ConnectionStringModel dbConnection)
            => new SolrirexPlusDocument(dbConnection);

        public SolrirexPlusDocument(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }


    }
}
