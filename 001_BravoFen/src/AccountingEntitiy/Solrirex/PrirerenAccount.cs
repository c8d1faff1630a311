using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.Prireren.DAL;
using BravoFen.Domains.Accounts;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    /// <summary>
    /// Prireren accounts. An account is a Tafzili book (Books) whose code is its BID; person details
    /// sit in Ashkhas under the same id. Person groups are the Moeen books under the person base.
    /// </summary>
    public class PrirerenAccount : BaseEntity
    {
        public static PrirerenAccount With(ConnectionStringModel dbConnection) => new PrirerenAccount(dbConnection);

        public PrirerenAccount(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// Null when no book has that BID.
        /// </summary>
        public async Task<Account> GetAccount(long bid)
        {
            var book = await sp.Books.AsNoTracking().FirstOrDefaultAsync(x => x.BID == bid);
            if (book == null) return null;
            return Map(book, await sp.Ashkhas.AsNoTracking().FirstOrDefaultAsync(x => x.Bid == bid));
        }

        /// <summary>
        /// Tafzili books under any of the given base paths whose name contains query; moeen above 0
        /// keeps only the accounts of that Moeen book.
        /// </summary>
        public async Task<List<Account>> FetchList(string query, List<string> kolStrCodes, long moeen)
        {
            var list = new List<Account>();
            foreach (var strCode in kolStrCodes.Where(x => !string.IsNullOrEmpty(x)))
            {
                var q = sp.Books.AsNoTracking().Where(x => x.IsTafzili == true && x.strCode.StartsWith(strCode));
                if (!string.IsNullOrEmpty(query)) q = q.Where(x => x.BName.Contains(query));
                if (moeen > 0) q = q.Where(x => x.MBID == moeen);
                var rows = await q.GroupJoin(sp.Ashkhas, b => b.BID, a => a.Bid, (b, a) => new { b, a }).SelectMany(x => x.a.DefaultIfEmpty(), (x, a) => new { x.b, a }).ToListAsync();
                list.AddRange(rows.Where(r => list.All(l => l.Code != r.b.BID.ToString())).Select(r => Map(r.b, r.a)));
            }
            return list;
        }

        public async Task<List<PersonGroup>> FetchPersonGroups(string pattern)
        {
            var q = sp.Books.AsNoTracking().Where(x => x.IsMoeen == true && x.IsTafzili == false && x.strCode.StartsWith(PrirerenCode.BasePerson));
            if (!string.IsNullOrEmpty(pattern)) q = q.Where(x => x.BName.Contains(pattern));
            var books = await q.OrderBy(x => x.BID).ToListAsync();
            return books.Select(b => new PersonGroup { KolCode = (int)(b.KBID ?? 0), GroupCode = (int)b.BID, Name = b.BName }).ToList();
        }

        /// <summary>
        /// Same name, or same mobile when one is given.
        /// </summary>
        public async Task<bool> PersonExists(string name, string mobile)
        {
            if (await sp.Books.AnyAsync(x => x.IsTafzili == true && x.BName == name)) return true;
            return !string.IsNullOrWhiteSpace(mobile) && await sp.Ashkhas.AnyAsync(x => x.SMS == mobile || x.Tel2 == mobile);
        }

        /// <summary>
        /// Adds a Tafzili book under the Moeen book GroupCode and its Ashkhas row; returns the new
        /// BID. The book's Bcode is the next one among its siblings.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertPerson(NewPersonInput input)
        {
            var parent = await sp.Books.FirstOrDefaultAsync(x => x.BID == input.GroupCode && x.IsMoeen == true);
            if (parent == null)
                return GenerateResponse<string>(null, AccConstants.ErrorCodeItemNotFound, true, "گروه اشخاص پیدا نشد");
            var bcode = (await sp.Books.Where(x => x.MBID == parent.BID).MaxAsync(x => x.Bcode) ?? 0) + 1;
            using var tran = await sp.Database.BeginTransactionAsync();
            var book = new Books
            {
                BName = input.Name, Bcode = bcode, strCode = parent.strCode + "\\" + bcode, IsBase = false, IsMoeen = false, IsTafzili = true,
                KBID = parent.KBID ?? input.KolCode, MBID = parent.BID, Bsath = (parent.Bsath ?? 0) + 1, Remain = input.FirstRemain,
            };
            sp.Books.Add(book);
            await sp.SaveChangesAsync();
            sp.Ashkhas.Add(new Ashkhas
            {
                Bid = book.BID, Nme = input.Name, Tel1 = input.Tel, Tel2 = input.Mobile, SMS = input.Mobile, Address = input.Address,
                mellinum = input.CodeNat, postal = input.CodePost, CorporateCode = input.CodeEco, Properties = input.Other,
            });
            await sp.SaveChangesAsync();
            tran.Commit();
            return GenerateResponse(book.BID.ToString());
        }

        static Account Map(Books b, Ashkhas a) => new Account
        {
            Code = b.BID.ToString(), Name = b.BName, Remain = b.Remain ?? 0, KolCode = b.KBID?.ToString(), MoeenCode = b.MBID?.ToString(),
            Tel = a?.Tel1, Mobile = a?.SMS ?? a?.Tel2, Address = a?.Address, Email = a?.Email, CodeNat = a?.mellinum,
            CodePost = a?.postal, CodeEco = a?.CorporateCode, Other = a?.Properties, City = a?.city, State = a?.statecity, Active = true,
        };
    }
}
