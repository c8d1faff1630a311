/*
 * Converts SolrirexAccount records into Account domain objects, one at a time or as a list.
 */
using BravoFen.Domains.Accounts;
using CyviTec;
using CyviTec.Tools;
using BravoFen.AccountingEntitiy.Solrirex;
using System;
using System.Collections.Generic;

namespace BravoFen.Mapper
{
    public class AccountMapper
    {
        internal static AccountMapper With()
        {
            return new AccountMapper();
        }

        /// <summary>
        /// A null item gives null; otherwise ID is 0 and Active is true for every account, and
        /// Remain and MaxCredit pass through Convert.ToDecimal.
        /// </summary>
        internal Account? Map(SolrirexAccount item)
        {
            if (item != null)
            {
                return new Account
                {
                    ID = 0,
                    Name = StringUtils.SafeFarsiStr(item.HesabName),
                    Code = item.HCode,
                    Active = true,
                    Remain = Convert.ToDecimal(item.Remain),
                    MaxCredit = Convert.ToDecimal(item.MaxCredit),
                };
            }
            return null;
        }

        /// <summary>
        /// Each item goes through Map, so a null entry becomes a null element rather than being
        /// skipped; count and order match the input.
        /// </summary>
        internal List<Account> MapList(List<SolrirexAccount> list)
        {
            List<Account> accounts = new List<Account>();
            foreach (var item in list)
            {
                accounts.Add(Map(item));
            }
            return accounts;
        }
    }
}
