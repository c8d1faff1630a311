/*
 * Reports stock per goods code by querying the VW_Factor view directly with a SqlCommand. Stock is
 * the sum of quantities on IO 1 rows minus those on IO 2 rows, excluding service items. Results
 * are filtered by the connection's year code and a store code, and 0 for either turns that filter
 * off. Fetch returns a single goods code and FetchList returns all goods codes. Both report
 * failures through the HasError and ErrorMessage fields of ResponseAcc instead of throwing.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Products;
using BravoFen.Model;
using CyviTec.Tools;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

public class SolrirexPlusInventory : BaseEntity
{
    private readonly Dictionary<string, string> _categoryMap = new();
    
    public SolrirexPlusInventory()
    {
    }

    public string CPrinter { get; set; }

    /// <summary>
    /// توسعه راحت با الگوی chainable ConnectionStringModel
    /// </summary>
    public static SolrirexPlusInventory With(ConnectionStringModel dbConnection)
    {
        return new SolrirexPlusInventory(dbConnection);
    }
    
    /// <summary>
    /// Stores the model whose YearCode and AbslouteConnection the queries read through
    /// DbConnection.
    /// </summary>
    public SolrirexPlusInventory(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    public async Task<ResponseAcc<Inventory>> Fetch(int strhCode, string goodCode)
    {
        var res = new ResponseAcc<Inventory>();

        try
        {
            // A non-numeric year code throws here and is caught below, then reported as a generic
            // error.
            var yearCode = Convert.ToInt32(DbConnection.YearCode);
            // Example: for one goods code, IO 1 rows with quantities 10 and 5 and an IO 2 row with
            // 3 give Mojody 12. Rows with other IO values add nothing. Grouping under an equality
            // filter yields at most one row.
            const string sql = @"
                    SELECT
                        F.GoodsCode,
                        MAX(F.GoodsName) AS GoodsName,
                        SUM(IIF(F.IO = 1, F.Tedad, 0)) - SUM(IIF(F.IO = 2, F.Tedad, 0)) AS Mojody
                    FROM VW_Factor AS F
                    WHERE (@yearCode = 0 OR F.YearCode = @yearCode)
                      AND (@storeCode = 0 OR F.StoreCode = @storeCode)
                      AND F.IsService = 0
                      AND F.GoodsCode = @goodCode
                    GROUP BY F.GoodsCode";

            Inventory item = null;

            using (var connection = new SqlConnection(DbConnection.AbslouteConnection))
            {
                await connection.OpenAsync();
                using (var cmd = new SqlCommand(sql, connection) { CommandType = CommandType.Text })
                {
                    cmd.Parameters.AddWithValue("@yearCode", yearCode);
                    cmd.Parameters.AddWithValue("@storeCode", strhCode);
                    // A null goods code is sent as an empty string because a parameter whose value
                    // is null is treated as not supplied.
                    cmd.Parameters.AddWithValue("@goodCode", goodCode ?? string.Empty);

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        // Only the first row is read. If no row comes back, item stays null and
                        // becomes the not-found error below.
                        if (await reader.ReadAsync())
                        {
                            item = new Inventory
                            {
                                Code = reader["GoodsCode"] is DBNull ? string.Empty : Convert.ToString(reader["GoodsCode"]),
                                Name = reader["GoodsName"] is DBNull ? string.Empty : Convert.ToString(reader["GoodsName"]),
                                Value = reader["Mojody"] is DBNull ? 0m : Convert.ToDecimal(reader["Mojody"])
                            };
                        }
                    }
                }
            }

            if (item != null)
            {
                res.Response = item;
            }
            else
            {
                // A missing goods code sets HasError just like a failed query, so only
                // ErrorMessage tells the two apart.
                res.HasError = true;
                res.ErrorMessage = "کالا پیدا نشد";
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, and the caller gets a fixed text without
            // details.
            LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", nameof(BravoFen));
            res.ErrorMessage = $"خطایی در حین جستجوی کالا رخ داده است";
            res.HasError = true;
        }

        return res;
    }

    public async Task<ResponseAcc<List<Inventory>>> FetchList(string strhCode)
    {
        var responseAcc = new ResponseAcc<List<Inventory>>();
        var products = new List<Inventory>();
        try
        {
            var yearCode = Convert.ToInt32(DbConnection.YearCode);
            // The store code arrives as text. A non-numeric value throws here and is handled by
            // the catch block, and "0" means all stores.
            var storeCode = Convert.ToInt32(strhCode);
            // Uses the same stock formula as Fetch, but over every goods code except the code '0'.
            const string sql = @"
                    SELECT
                        F.GoodsCode,
                        MAX(F.GoodsName) AS GoodsName,
                        SUM(IIF(F.IO = 1, F.Tedad, 0)) - SUM(IIF(F.IO = 2, F.Tedad, 0)) AS Mojody
                    FROM VW_Factor AS F
                    WHERE (@yearCode = 0 OR F.YearCode = @yearCode)
                      AND (@storeCode = 0 OR F.StoreCode = @storeCode)
                      AND F.IsService = 0
                      AND F.GoodsCode <> '0'
                    GROUP BY F.GoodsCode";

            using (var connection = new SqlConnection(DbConnection.AbslouteConnection))
            {
                await connection.OpenAsync();
                using (var cmd = new SqlCommand(sql, connection) { CommandType = CommandType.Text })
                {
                    cmd.Parameters.AddWithValue("@yearCode", yearCode);
                    cmd.Parameters.AddWithValue("@storeCode", storeCode);

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        // Adds one Inventory per goods code. When nothing matches, the result is
                        // an empty list, not an error.
                        while (await reader.ReadAsync())
                        {
                            products.Add(new Inventory
                            {
                                Code = reader["GoodsCode"] is DBNull ? string.Empty : Convert.ToString(reader["GoodsCode"]),
                                Name = reader["GoodsName"] is DBNull ? string.Empty : Convert.ToString(reader["GoodsName"]),
                                Value = reader["Mojody"] is DBNull ? 0m : Convert.ToDecimal(reader["Mojody"])
                            });
                        }
                        // The using blocks would dispose the connection anyway; closing here
                        // comes before the early return.
                        connection.Close();
                        responseAcc.Response = products;
                        return responseAcc;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // On failure, any products already read are discarded, and only the error flag and a
            // fixed message are returned.
            LogUtils.WriteException(ex.Message, "بروزرسانی موجودی از پارسیان پلاس", nameof(BravoFen));
            responseAcc.HasError = true;
            responseAcc.ErrorMessage = $"خطایی در حین بارگذاری موجودی رخ داده است";
            return responseAcc;
        }
    }
}
