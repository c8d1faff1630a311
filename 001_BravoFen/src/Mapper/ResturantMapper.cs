/*
 * Converts Solrirex restaurant tables, table comments and the restaurant setting row into
 * restaurant domain objects, with list helpers that map each element in order.
 */
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.Domains.Resturant;
using CyviTec;
using CyviTec.Tools;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class ResturantMapper
    {
        public static ResturantMapper With()
        {
            return new ResturantMapper();
        }

        /// <summary>
        /// ID and Status are always 0, and ReserveTime is the iTimer value as text.
        /// </summary>
        public ResturantTable MapTable(SolrirexTable item)
        {
            return new ResturantTable
            {
                ID = 0,
                Status = 0,
                Code = item.Code,
                Title = StringUtils.SafeFarsiStr(item.CName),
                ReserveTime = item.iTimer.ToString(),
                Comment = StringUtils.SafeFarsiStr(item.Comment),
            };
        }
        /// <summary>
        /// The comment's ID comes from Tag and its text from CName.
        /// </summary>
        public ResturantComment MapComment(SolrirexRestComment item)
        {
            return new ResturantComment
            {
                ID = item.Tag,
                Comment = StringUtils.SafeFarsiStr(item.CName)
            };
        }

        /// <summary>
        /// The bank account comes out as Tafsili-Moeen-Kol; a null setting gives null.
        /// </summary>
        public ResturantSetting MapResturantSetting(AccountingEntitiy.Solrirex.DAL.tbl_ResturantSetting item)
        {
            if (item == null) return null;
            // For example, Bank_T 5, Bank_M 20 and Bank_K 1 give "5-20-1".
            return new ResturantSetting
            {
                ID = item.ID,
                DefaultBankCode = $"{item.Bank_T}-{item.Bank_M}-{item.Bank_K}",
                ServicePercent = item.PService,
            };
        }

        /// <summary>
        /// One ResturantTable per record, in the input's order.
        /// </summary>
        public List<ResturantTable> MapTableList(List<SolrirexTable> list)
        {
            List<ResturantTable> items = new List<ResturantTable>();
            foreach (var item in list)
            {
                items.Add(MapTable(item));
            }
            return items;
        }

        /// <summary>
        /// The return type allows null, but this always returns a list, which is empty for an empty
        /// input.
        /// </summary>
        internal List<ResturantComment>? MapCommentList(List<SolrirexRestComment> list)
        {
            List<ResturantComment> items = new List<ResturantComment>();
            foreach (var item in list)
            {
                items.Add(MapComment(item));
            }
            return items;
        }
    }
}
