/*
 * Saves one sale invoice inside a single transaction on the EF context's own connection. It
 * derives the customer id and line amounts, draws the next document and invoice numbers inside
 * that transaction, then inserts the document, invoice head, lines and voucher rows through
 * Scalar, which binds values positionally as @p0, @p1 and so on. Any exception rolls everything
 * back and returns an error response, and the connection is closed in every case.
 */
using System.Data.Common;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.Prireren
{
    /// <summary>
    /// Writes a sale invoice in one transaction: the document (Asnad), the invoice head
    /// (factorfrosh), its lines (FFAghlam) and a balanced voucher (Document: the customer is
    /// debited the total, each good's book credited its line). These are the tables and columns
    /// PrirerenFactorReader reads back. The result is "factorNumber-documentNumber".
    /// </summary>
    public class PrirerenFactor : BaseEntity
    {
        public PrirerenFactor(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        public async Task<ResponseAcc<string>> InsertFactorDatabase(FactorHeadInput head, List<FactorRowInput> rows, string softPath)
        {
            // Only the text before the first '-' is the account id, so "1234-Name" gives 1234; a
            // null code becomes "" and fails the parse.
            if (!long.TryParse((head.AccountCode ?? "").Split('-')[0], out var customer))
                return GenerateResponse<string>(null, AccConstants.ErrorCodeItemNotFound, true, "حساب پیدا نشد");
            // Line net example: 2 × 1000 − 100 discount + 50 tax + 90 VAT = 2040; a head discount
            // of 40 then makes the total 2000.
            var lines = rows.Select(r => new { r, net = r.Count * r.Price - r.RowDiscont + r.TaxRowValue + r.VatRowValue }).ToList();
            var total = lines.Sum(x => x.net) - head.FactorDiscount;
            var date = head.FactorDateMiladi != default ? head.FactorDateMiladi : DateUtils.ConvertToMiladi(head.FactorDate);
            var cn = sp.Database.GetDbConnection();
            await cn.OpenAsync();
            using var tran = cn.BeginTransaction();
            try
            {
                // Each number is max+1, read inside the transaction together with the inserts; an
                // empty table starts at 1.
                var dm = Convert.ToInt64(await Scalar(cn, tran, "select isnull(max(DocMabnaNum),0)+1 from Asnad"));
                var docNum = Convert.ToInt64(await Scalar(cn, tran, "select isnull(max(DocNum),0)+1 from Asnad"));
                // A caller-given invoice number above 0 is kept; otherwise numbering runs
                // separately per invoice type.
                var factorNum = head.FactorNumber > 0 ? head.FactorNumber
                    : Convert.ToInt64(await Scalar(cn, tran, "select isnull(max(ShFactor),0)+1 from factorfrosh where TypeFactor=@p0", head.TitleCode));
                await Scalar(cn, tran, "insert into Asnad(DocMabnaNum,DocNum,Deleted,Mablagh) values(@p0,@p1,0,@p2)", dm, docNum, total);
                // Gross is count × price before discounts, the discount total adds the head
                // discount, and the tax total adds TaxRowValue and VatRowValue.
                await Scalar(cn, tran, "insert into factorfrosh(docmabnanum,ShFactor,TypeFactor,FactorDate,kharidarbid,JamAghlam,JamTakhfifAghlam,JamMaliatF,JamFator) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                    dm, factorNum, head.TitleCode, date, customer, rows.Sum(r => r.Count * r.Price), rows.Sum(r => r.RowDiscont) + head.FactorDiscount, rows.Sum(r => r.TaxRowValue + r.VatRowValue), total);
                await Scalar(cn, tran, "insert into Document(DocMabnaNum,BID,Bed,Bes) values(@p0,@p1,@p2,0)", dm, customer, total);
                foreach (var x in lines)
                {
                    await Scalar(cn, tran, "insert into FFAghlam(CodeKala,DocMabnaNum,Number1,Fi1,STakhfif,SMaliat,Tozihat) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                        Convert.ToInt64(x.r.ProductCode), dm, x.r.Count, x.r.Price, x.r.RowDiscont, x.r.TaxRowValue + x.r.VatRowValue, x.r.RowComment ?? "");
                    await Scalar(cn, tran, "insert into Document(DocMabnaNum,BID,Bed,Bes) values(@p0,@p1,0,@p2)", dm, Convert.ToInt64(x.r.ProductCode), x.net);
                }
                // The customer is debited the total while the goods are credited their full nets,
                // so the head discount is debited to the first line's good to balance: 2000 + 40 =
                // 2040. An empty row list with a discount throws here, and the catch rolls back.
                if (head.FactorDiscount > 0)
                    await Scalar(cn, tran, "insert into Document(DocMabnaNum,BID,Bed,Bes) values(@p0,@p1,@p2,0)", dm, Convert.ToInt64(lines[0].r.ProductCode), head.FactorDiscount);
                tran.Commit();
                return GenerateResponse($"{factorNum}-{docNum}");
            }
            catch (Exception ex)
            {
                tran.Rollback();
                LogUtils.WriteException(ex.Message, "ثبت فاکتور در سکان", "BravoFen");
                return GenerateResponse<string>(null, AccConstants.ErrorCodeUnknown, true, "خطایی در حین ثبت اطلاعات رخ داده است\n" + ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }

        static async Task<object> Scalar(DbConnection cn, DbTransaction tran, string sql, params object[] values)
        {
            using var cmd = cn.CreateCommand();
            cmd.Transaction = tran;
            cmd.CommandText = sql;
            for (var i = 0; i < values.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i];
                cmd.Parameters.Add(p);
            }
            return await cmd.ExecuteScalarAsync();
        }
    }
}
