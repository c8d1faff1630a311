/*
 * Reads product records from the database behind PrirerenConnection and turns them into Product
 * objects. FetchList joins TafziliMojodiKala rows with Books on the book id, keeps rows whose
 * Visible flag is false, and projects them into an anonymous shape. Each row then goes through
 * Mapper, which runs further CountVolumes queries on the same connection. The parameterless
 * constructor leaves that connection null.
 */
using BravoFen.AccountingEntitiy.Prireren.DAL;
using BravoFen.Domains.Products;
using BravoFen.Model;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Prireren
{
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public class PrirerenProduct : TafziliMojodiKala
    {
        /// <summary>
        /// Shared by FetchList and Mapper, so the unit-name lookups in Mapper use the same
        /// connection as the main query.
        /// </summary>
        private PrirerenConnection sp;

        public PrirerenProduct() { }

    
        public static PrirerenProduct With(ConnectionStringModel dbConnection)
        {
            return new PrirerenProduct(dbConnection);
        }

        public PrirerenProduct(ConnectionStringModel dbConnection)
        {
            sp = new PrirerenConnection(dbConnection.AbslouteConnection);
        }

        public async Task<List<Product?>?> FetchList()
        {
            try
            {
                // ToListAsync runs the whole query before any mapping happens, so Mapper works on
                // rows already in memory.
                var data =await sp.TafziliMojodiKala.Join(sp.Books,
                    x => x.Bid,
                    B => B.BID,
                    (x, B) => new { x, B })
                .Where(h => h.B.strCode.Contains("") && h.x.Visible == false).Select(x => new
 { Code = x.x.Bid, GroupCode = x.B.MBID, CName = x.x.FrasiName, CLatin = x.x.EnglishName, x.x.Barcode, FaniNum = x.x.FanyNo, Equal = x.x.Each2Equal1, Other = x.x.Properties, Price_1 = x.x.SellPrice1, Price_2 = x.x.SecondPrice1, Price_3 = x.x.HamkarPrice1, Price_4 = x.x.FiMasrafKonande, Price_5 = (decimal)0, Country = "", VATPercent = x.x.maliatPercent, DealerPercent = x.x.BazaryabPercent, Weight = x.x.height, ParentID = 0, x.x.Visible, OrderPoint = x.x.orderpoint, LK = x.x.BuyPrice1, AvarezPercent = x.x.ArzeshAfzodePercent, CashPercent = 0, DiscontPer = x.x.TakhfifPercent, x.x.VolId1, x.x.VolId2, StrCode = x.B.strCode, x.x.TasvieDate }).ToListAsync();
                // Each row can trigger up to two more queries, one for each positive unit id.
                return data.Select(this.Mapper).ToList();
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "بارگذرای از سکان", "BravoFen");
                // Returning null rather than an empty list tells callers the load failed.
                return null;
            }
        }

        /// <summary>
        /// Takes dynamic because it receives the anonymous projection from FetchList. Null numeric
        /// values become 0 before rounding. For example, Equal 1.236 becomes 1.24, and a null
        /// Price_1 becomes 0.
        /// </summary>
        private Product Mapper(dynamic x)
        {
            long? volId1 = x.VolId1;
            long? volId2 = x.VolId2;

            Product p = new Product();
            p.Code = x.Code.ToString();
            p.Category = Convert.ToString((object)x.GroupCode);
            p.CatAccCode = Convert.ToString((object)x.GroupCode);
            p.Name = x.CName;
            p.LatinName = x.CLatin;
            p.Barcode = x.Barcode;
            // Returns an empty string when the id is null or not positive, or when no row
            // matches the id.
            p.UnitMain = volId1 > 0 ? sp.CountVolumes.FirstOrDefault(t => t.CID == volId1)?.Cname ?? "" : "";
            p.Equal = Convert.ToDouble(System.Math.Round((decimal)(x.Equal ?? 0m), 2));
            p.Description = x.Other;
            // Rounding with no digit count gives whole numbers, and decimal rounding sends ties to
            // the even number, so 2.5 becomes 2.
            p.Price1 = System.Math.Round((decimal)(x.Price_1 ?? 0m));
            p.Price2 = System.Math.Round((decimal)(x.Price_2 ?? 0m));
            p.Price3 = System.Math.Round((decimal)(x.Price_3 ?? 0m));
            p.Price4 = System.Math.Round((decimal)(x.Price_4 ?? 0m));
            // Price_5 is set to 0 in the projection, so it is never null here.
            p.Price5 = System.Math.Round((decimal)x.Price_5);
            p.Country = x.Country;
            p.VatPercent = System.Math.Round((decimal)(x.VATPercent ?? 0m), 2);
            // The flag is inverted: Visible false gives 1. Since FetchList keeps only rows with
            // Visible false, its products always get 1.
            p.Active = (short)(x.Visible ? 0 : 1);
            p.OrderPoint = Convert.ToDouble((object)x.OrderPoint);
            p.TaxPercent = System.Math.Round((decimal)(x.AvarezPercent ?? 0m), 2);
            p.Discount1 = System.Math.Round((decimal)(x.DiscontPer ?? 0m), 2);
            p.UnitSub = volId2 > 0 ? sp.CountVolumes.FirstOrDefault(t => t.CID == volId2)?.Cname ?? "" : "";
            p.DealTasviehDays = x.TasvieDate;
            return p;
        }
    }
}
