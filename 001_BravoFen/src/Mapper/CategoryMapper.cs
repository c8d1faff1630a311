/*
 * Converts SolrirexCategory records into Category domain objects, singly or as a list.
 */
using BravoFen.Domains.Products;
using CyviTec;
using CyviTec.Tools;
using BravoFen.AccountingEntitiy.Solrirex;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class CategoryMapper
    {
        public static CategoryMapper With()
        {
            return new CategoryMapper();
        }

        /// <summary>
        /// Code and Parent are turned into strings, ID is 0 and Active is true; the item must not
        /// be null, as it is read without a check.
        /// </summary>
        public Category? Map(SolrirexCategory item)
        {
            return new Category
            {
                ID = 0,
                Name = StringUtils.SafeFarsiStr(item.CName),
                Code = item.Code.ToString(),
                Parent = item.Parent.ToString(),
                ChieldCount = item.ChieldCount,
                ProductCount = item.ProductCount,
                Printer = item.CPrinter,
                Active = true,
            };
        }

        /// <summary>
        /// One Category per record, in the input's order.
        /// </summary>
        public List<Category> MapList(List<SolrirexCategory> list)
        {
            List<Category> items = new List<Category>();
            foreach (var item in list)
            {
                items.Add(Map(item));
            }
            return items;
        }
    }
}
