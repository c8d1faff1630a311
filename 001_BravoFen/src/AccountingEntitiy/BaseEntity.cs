/*
 * Creates a database handle for one of three accounting products from a connection model, and
 * offers helpers that wrap results and map DataTable rows onto objects. SetDbConnection stores the
 * model and uses its SoftwareName to create one handle: a JDataBase for "Solrirex", a
 * PrirerenConnection for "Prireren", or an EF Core SolrirexSoftDBContext on SQL Server for
 * "SolrirexPlus". Any other name creates none of them. Derived classes must call SetDbConnection
 * before they touch sp, db or solrirexSoftDBContext. Dispose releases the EF context and the
 * Prireren connection if they were created.
 */
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.Model;
using CyviTec.Helper;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;

namespace BravoFen.AccountingEntitiy
{
    public abstract class BaseEntity : IDisposable
    {
        public ConnectionStringModel DbConnection { get; set; }
        protected PrirerenConnection sp;
        protected JDataBase db;
        public SolrirexSoftDBContext solrirexSoftDBContext;
        public void Dispose()
        {

            solrirexSoftDBContext?.Dispose();
            sp?.Dispose();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The names are compared exactly and case-sensitively, so "prireren" matches no branch. A
        /// null model throws when SoftwareName is read, after DbConnection has already been set to
        /// null.
        /// </summary>
        public void SetDbConnection(ConnectionStringModel dbConnection)
        {
            DbConnection = dbConnection;
            if (dbConnection.SoftwareName == "Solrirex")
            {
                db = new JDataBase(dbConnection.AbslouteConnection);
            }
            else if (dbConnection.SoftwareName == "Prireren")
            {
                sp = new PrirerenConnection(dbConnection.AbslouteConnection);
            }
            else if (dbConnection.SoftwareName == "SolrirexPlus")
            {
                var optionsBuilder = new DbContextOptionsBuilder<SolrirexSoftDBContext>().UseSqlServer(dbConnection.AbslouteConnection).Options;
                solrirexSoftDBContext = new SolrirexSoftDBContext(optionsBuilder);
            }


        }
        /// <summary>
        /// With only a result passed, this gives code 0, no error and an empty error message.
        /// </summary>
        public ResponseAcc<T> GenerateResponse<T>(T res, int code = 0, bool hasError = false, string? errorMessage = "")
        {
            return new ResponseAcc<T>()
            {
                Code = code,
                HasError = hasError,
                ErrorMessage = errorMessage,
                Response = res,
            };
        }
        /// <summary>
        /// Rows become items in table order, and an empty table gives an empty list, not null.
        /// </summary>
        public List<T> ConvertDataTable<T>(DataTable dt)
        {
            List<T> lst = new();
            foreach (DataRow row in dt.Rows)
            {
                T item = GetItem<T>(row);
                lst.Add(item);
            }
            return lst;
        }

        /// <summary>
        /// T needs a public parameterless constructor. Each column is matched to a public property
        /// by exact, case-sensitive name. Columns with no such property are ignored, and properties
        /// with no column keep their constructed values. For a Nullable&lt;T&gt; property, DBNull
        /// becomes null, and any other value is converted to the underlying type; for example, a
        /// decimal 5 placed in an int? property gives 5. Convert.ChangeType throws if the value
        /// can't become the target type.
        /// </summary>
        public T GetItem<T>(DataRow dr)
        {
            Type temp = typeof(T);
            T obj = Activator.CreateInstance<T>();

            foreach (DataColumn column in dr.Table.Columns)
            {
                foreach (var pro in temp.GetProperties())
                {
                    if (IsNullable(pro.PropertyType))
                    {

                        if (pro.Name == column.ColumnName)
                        {
                            object nullableValue = dr[column.ColumnName];
                            pro.SetValue(obj, nullableValue == DBNull.Value ? null : Convert.ChangeType(nullableValue, Nullable.GetUnderlyingType(pro.PropertyType)), null);
                        }
                        else
                            continue;
                    }
                    else
                    {
                        object value = dr[column.ColumnName];
                        // A DBNull reaching a non-nullable property becomes "" for strings, the
                        // type's default for value types and boxed 0 for everything else.
                        // Convert.ChangeType then turns that value into the property type.
                        if (value == DBNull.Value)
                        {
                            if (pro.PropertyType == typeof(string))
                            {
                                value = String.Empty;
                            }
                            else
                                value = pro.PropertyType.IsValueType ? Activator.CreateInstance(pro.PropertyType) : 0;
                        }
                        // The value is read and defaulted for every property, but only a property
                        // whose name equals the column name receives it.
                        if (pro.Name == column.ColumnName)
                            pro.SetValue(obj, Convert.ChangeType(value, pro.PropertyType), null);
                        else
                            continue;
                    }
                }
            }
            return obj;
        }
        /// <summary>
        /// This is true only for Nullable&lt;T&gt; value types. A string is a reference type, so it
        /// returns false and string properties take the non-nullable branch in GetItem.
        /// </summary>
        public bool IsNullable(Type type)
        {
            return Nullable.GetUnderlyingType(type) != null;
        }
    }
}
