/*
 * Converts Solrirex product, inventory and storehouse records into the matching domain objects.
 * Each list method loops over its input and calls the single-item mapper, keeping count and order,
 * and MapStorehouseList also puts a fixed all-warehouses entry first.
 */
using BravoFen.Domains.Products;
using CyviTec;
using CyviTec.Tools;
using BravoFen.AccountingEntitiy.Solrirex;
using System;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class ProductMapper
    {
        public static ProductMapper With()
        {
            return new ProductMapper();
        }

        /// <summary>
        /// All five Discount fields get the same DiscontPer value, and DateCreate, Features and
        /// Brand are always empty. Active is 1 unless IsActive equals false. A CPrinter of "0"
        /// becomes a null PrinterName, while any other value, such as "2", is kept. The item must
        /// not be null.
        /// </summary>
        internal Product? Map(SolrirexProduct item)
        {
            return new Product
            {
                Code = item.Code.ToString(),
                Name = StringUtils.SafeFarsiStr(item.CName),
                LatinName = StringUtils.SafeFarsiStr(item.CLatin),
                CatAccCode = item.GroupCode.ToString(),
                Category = item.GroupCode.ToString(),
                DateCreate = "",
                UnitMain = StringUtils.SafeFarsiStr(item.UnitName_1),
                UnitSub = StringUtils.SafeFarsiStr(item.UnitName_2),
                Price1 = Convert.ToDecimal(item.Price_1),
                Price2 = Convert.ToDecimal(item.Price_2),
                Price3 = Convert.ToDecimal(item.Price_3),
                Price4 = Convert.ToDecimal(item.Price_4),
                Price5 = Convert.ToDecimal(item.Price_5),
                Discount1 = Convert.ToDecimal(item.DiscontPer),
                Discount2 = Convert.ToDecimal(item.DiscontPer),
                Discount3 = Convert.ToDecimal(item.DiscontPer),
                Discount4 = Convert.ToDecimal(item.DiscontPer),
                Discount5 = Convert.ToDecimal(item.DiscontPer),
                OrderPoint = item.OrderPoint,
                VatPercent = (decimal)item.VATPercent,
                TaxPercent = (decimal)item.AvarezPercent,
                Barcode = item.Barcode,
                Equal = item.Equal,
                TaxAmount = item.TaxAmount,
                DealerPercent = (decimal)item.DealerPercent,
                Description = StringUtils.SafeFarsiStr(item.Other),
                Features = "",
                Brand = "",
                Country = StringUtils.SafeFarsiStr(item.Country),
                Active = (short)((item.IsActive != false) ? 1 : 0),
                PrinterName = item.CPrinter == "0" ? null : item.CPrinter,
            };
        }

        /// <summary>
        /// One Product per record, in the input's order.
        /// </summary>
        internal List<Product> MapList(List<SolrirexProduct> list)
        {
            List<Product> products = new List<Product>();
            foreach (var item in list)
            {
                products.Add(Map(item));
            }
            return products;
        }

        /// <summary>
        /// One Inventory per record, in the input's order.
        /// </summary>
        internal List<Inventory> MapInventoryList(List<SolrirexInventory> list)
        {
            List<Inventory> products = new List<Inventory>();
            foreach (var item in list)
            {
                products.Add(MapInventory(item));
            }
            return products;
        }

        /// <summary>
        /// Value is the Mojody figure converted to decimal, and Code becomes a string.
        /// </summary>
        internal Inventory? MapInventory(SolrirexInventory item)
        {
            return new Inventory
            {
                Code = item.Code.ToString(),
                Name = StringUtils.SafeFarsiStr(item.CName),
                Value = Convert.ToDecimal(item.Mojody),
            };
        }

        /// <summary>
        /// Entry "0" for all warehouses is always first, matching the "0" meaning all warehouses in
        /// DalleVanSyncOptions.Warehouses.
        /// </summary>
        internal List<Storehouse> MapStorehouseList(List<SolrirexStorehouse> list)
        {
            // The result always has one more entry than the input, so three warehouse records give
            // four entries.
            List<Storehouse> products = new List<Storehouse> {
                new Storehouse
                {
                    Code = "0",
                    Name = "کل انبارها",
                    Kind = 0,
                    Comment = "",
                    ID = 0
                }
            };
            foreach (var item in list)
            {
                products.Add(MapStorehouse(item));
            }
            return products;
        }

        /// <summary>
        /// ID is left unset here, while the all-warehouses entry sets it to 0.
        /// </summary>
        internal Storehouse? MapStorehouse(SolrirexStorehouse item)
        {
            return new Storehouse
            {
                Code = item.Code.ToString(),
                Name = StringUtils.SafeFarsiStr(item.CName),
                Comment = StringUtils.SafeFarsiStr(item.Comment),
                Kind = item.Kind,
            };
        }
    }
}
