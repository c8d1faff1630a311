/*
 * Unit tests for the BravoFen accounting layer: EF Core model mapping for two accounting schemas,
 * the product and account mappers, generated SQL text, account-code splitting and invoice money
 * arithmetic. Conn builds connection models that differ only in software name; building an EF
 * model reads configuration only, so the model tests need no server.
 */
using System.Collections.Generic;
using System.Linq;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.Prireren.DAL;
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Factors;
using BravoFen.Mapper;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Mono.Tests
{
    public class BravoFenTests
    {
        static ConnectionStringModel Conn(string soft) => new ConnectionStringModel("127.0.0.1", "acc", "sa", "pw", soft, "1403", 1);

        [Fact]
        public void SolrirexPlusModel_MapsUsedSetsToTablesViewsAndSequences()
        {
            using var e = SolrirexPlusAccSetting.With(Conn("SolrirexPlus"));
            var m = e.solrirexSoftDBContext.Model;
            Assert.Equal("tbl_FactorHeader", m.FindEntityType(typeof(TblFactorHeader)).GetTableName());
            Assert.Equal("tbl_Second_Tafsili", m.FindEntityType(typeof(TblSecondTafsili)).GetTableName());
            // The goods-group key is composite, and its three parts must be in this order.
            Assert.Equal(new[] { "G1code", "G2code", "G3code" }, m.FindEntityType(typeof(TblGoodsGroup)).FindPrimaryKey().Properties.Select(p => p.Name));
            // The view is mapped without a primary key.
            Assert.Null(m.FindEntityType(typeof(VwHcodeTotal)).FindPrimaryKey());
            Assert.NotNull(m.FindSequence("seq_FactorID"));
            Assert.Equal("TblFactorHeader", m.FindEntityType(typeof(TblFactorDetail)).GetForeignKeys().Single(f => f.Properties[0].Name == "FactorId").PrincipalEntityType.ClrType.Name);
        }

        [Fact]
        public void PrirerenModel_Builds()
        {
            using var sp = new PrirerenConnection(Conn("Prireren").AbslouteConnection);
            Assert.Equal("BID", sp.Model.FindEntityType(typeof(Books)).FindPrimaryKey().Properties.Single().Name);
            // A property named _default maps to the column "default".
            Assert.Equal("default", sp.Model.FindEntityType(typeof(CountVolumes)).FindProperty("_default").GetColumnName());
        }

        [Fact]
        public void ProductMapper_MapsSolrirexGoodsAndPutsAllWarehousesFirst()
        {
            // The numeric code and group become strings, the name's Arabic-form letter comes back
            // in Persian form, inactive becomes 0 and printer "0" becomes null.
            var p = ProductMapper.With().Map(new SolrirexProduct { Code = 12, GroupCode = 3, CName = "علي", DiscontPer = 5, IsActive = false, CPrinter = "0" });
            Assert.Equal(("12", "3", "علی", 5m, (short)0, (string)null), (p.Code, p.Category, p.Name, p.Discount5, p.Active, p.PrinterName));
            // An all-warehouses entry with code "0" is put before the mapped warehouse.
            var stores = ProductMapper.With().MapStorehouseList(new List<SolrirexStorehouse> { new SolrirexStorehouse { Code = 2, CName = "انبار" } });
            Assert.Equal(new[] { "0", "2" }, stores.Select(s => s.Code));
        }

        [Fact]
        public void SolrirexTelephone_SqlKeepsAnApostropheInsideItsValue()
        {
            // Each quote inside a value is doubled within the N'…' literals, in insert values,
            // update SET and WHERE, delete and search alike.
            var tel = new BravoFen.AccountingEntitiy.Solrirex.DAL.tbl_Telephone { CName = "O'Brien" };
            tel.Where.CName = "D'Arcy";
            Assert.EndsWith("VALUES (N'O''Brien')", tel.Insert());
            Assert.EndsWith("SET CName=N'O''Brien' WHERE CName=N'D''Arcy'", tel.Update());
            Assert.EndsWith(" WHERE CName=N'D''Arcy'", tel.Delete());
            Assert.EndsWith(" WHERE CName=N'D''Arcy'", tel.SearchSQL());
        }

        /// <summary>
        /// Traced rows: with group 7 the Moeen is 7 and the Tafsili is the second tafsili (5); with
        /// group 0 and second tafsili 5 the first tafsili (20) becomes the Moeen; with both 0 the
        /// account is real, and Moeen 3 and first tafsili 9 are kept.
        /// </summary>
        [Theory]
        [InlineData(7, 20, 5, 7, 5, true)]   // floating with a group: group code is the Moeen
        [InlineData(0, 20, 5, 20, 5, true)]  // floating without a group: first tafsili is the Moeen
        [InlineData(0, 9, 0, 3, 9, false)]   // real account
        public void PlusAccountMapper_SplitsFloatingAndRealCodes(int group, long firstTaf, long secondTaf, int moeen, int taf, bool isFloat)
        {
            var row = SolrirexPlusAccountMapper.MapRow(new VwHcodeTotal { Kol = 1, Moeen = 3, FirstTafsili = firstTaf, SecondTafsili = secondTaf, GroupCode = group, HesabName = "x" }, new List<MoeenDto>());
            Assert.Equal((1, moeen, taf, isFloat), (row.CleanKol, row.CleanMoeen, row.CleanTafsili, row.IsFloat));
        }

        /// <summary>
        /// Parts are read as tafsili-moeen-kol; a double dash yields a negative Moeen, and four
        /// parts give all zeros.
        /// </summary>
        [Theory]
        [InlineData("12-3-1", 12, 3, 1)]
        [InlineData("3--5-1", 3, -5, 1)]
        [InlineData("1-2-3-4", 0, 0, 0)]
        public void HesabSplitter_ReadsTafsiliMoeenKol(string code, int taf, int moeen, int kol)
        {
            var s = SolrirexAccount.With(Conn("Other")).HesabSplitter(code);
            Assert.Equal((taf, moeen, kol), (s.TafsiliCode, s.MoeenCode, s.KolCode));
        }

        /// <summary>
        /// 500 with 200 stays 500, while 100 with 200 gives 300.
        /// </summary>
        [Theory]
        [InlineData(500, 200, 500)]
        [InlineData(100, 200, 300)]
        public void FactorMoney_TotalDiscountPlus(decimal total, decimal row, decimal expected) =>
            Assert.Equal(expected, FactorMoney.TotalDiscountPlus(total, row));

        [Fact]
        public void FactorMoney_Compute_SplitsHeaderDiscountAndAllocatesNet()
        {
            // The row discounts are 100 and 99, 199 in total.
            var rows = new List<FactorRowView>
            {
                new FactorRowView { RowBefore = 1000, RowAfter = 900 },
                new FactorRowView { RowBefore = 1000, RowAfter = 901 },
            };
            // The header discount is 300 - 199 = 101, net is 2000 - 300 = 1700, and due is 1700 -
            // 600 - 50 = 1050; the row nets must add up to net exactly.
            var r = FactorMoney.Compute(new FactorHeadView { Gross = 2000, TotalDiscount = 300, PaidAtInvoice = 600, SettlementDiscount = 50 }, rows);
            Assert.True(r.IsValid, string.Join(";", r.Issues));
            Assert.Equal((101m, 1700m, 1050m), (r.HeaderDiscount, r.Net, r.Due));
            Assert.Equal(r.Net, r.RowNet.Sum());
        }
    }
}
