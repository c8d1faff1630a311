/*
 * Turns a saved invoice into an accounting voucher: one header row plus debit and credit detail
 * rows, all added to the context but never saved here. SaveDocumentByFactorTotalAsync reads the
 * invoice header and its computed view rows, and sums the gross, discount and three tax amounts.
 * It then picks the sale builder or the shared purchase/return builder by invoice kind, and
 * appends dealer commission pairs. Every builder resolves its system accounts through
 * GetSystemHesabFromAccSettingAsync and adds rows through AddArticle, which drops zero-amount
 * lines. The caller must save and commit inside the transaction that GetNewSanadNumAsync's table
 * lock relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
	/// <summary>
	/// سند حسابداری SolrirexSoft — SanadKind ثابت = 2.
	/// حساب‌های سمت فاکتور را از <see cref="TblAccSetting"/> با KindCode می‌خوانیم.
	/// KindCode های مورد نیاز در AccSetting باید وجود داشته باشند:
	/// Sale, SaleDiscont, Buy, BuyDiscont, BackSale, VAT_Sale, VAT_Buy, OtherTAX, AvarezTAX, CostDealer
	/// </summary>
	public sealed class SolrirexPlusFactorDocumentService
	{
		/// <summary>
		/// Kind codes as sent by the Android client. Only the first three produce a voucher.
		/// Transfer and pre-invoice make SaveDocumentByFactorTotalAsync return 0 without touching
		/// the database.
		/// </summary>
		public const int AndroidKindForosh = 1;
		public const int AndroidKindKharid = 2;
		public const int AndroidKindBackForosh = 4;
		public const int AndroidKindTransfer = 9;
		public const int AndroidKindPish = 10;

		private readonly SolrirexSoftDBContext _context;

		public SolrirexPlusFactorDocumentService(SolrirexSoftDBContext context)
		{
			_context = context;
		}

		/// <summary>
		/// A caller can test this before opening a transaction; SaveDocumentByFactorTotalAsync also
		/// checks it itself.
		/// </summary>
		public static bool ShouldCreateDocument(int androidFactorKind)
		{
			return androidFactorKind is AndroidKindForosh or AndroidKindKharid or AndroidKindBackForosh;
		}

		/// <summary>
		/// Returns the new voucher number (SanadNum), not the SanadId key, or 0 when the kind gets
		/// no voucher. getNextSanadIdAsync supplies the key and is awaited once, after the number
		/// lock is taken. Throws when the header or view rows are missing, or when a voucher
		/// already exists for this invoice.
		/// </summary>
		public async Task<long> SaveDocumentByFactorTotalAsync(
			long factorId,
			int androidFactorKind,
			string? androidFactorTitle,
			Func<Task<long>> getNextSanadIdAsync)
		{
			if (!ShouldCreateDocument(androidFactorKind))
				return 0;

			var header = await _context.TblFactorHeaders
				.AsNoTracking()
				.FirstOrDefaultAsync(x => x.FactorId == factorId);
			if (header == null)
				throw new InvalidOperationException("هدر فاکتور برای ثبت سند پیدا نشد");

			// Only one voucher per invoice: a repeated call for the same FactorId throws instead
			// of posting the amounts twice.
			if (await _context.TblDocumentHeaders.AnyAsync(x => x.FactorId == factorId))
				throw new InvalidOperationException("سند این فاکتور از قبل وجود دارد");

			var vwRows = await _context.VwFactors
				.AsNoTracking()
				.Where(x => x.FactorId == factorId)
				.ToListAsync();
			if (vwRows.Count == 0)
				throw new InvalidOperationException("اطلاعات فاکتور در ویو محاسباتی پیدا نشد");

			// The cost code and account name come from the first view row only; values on later
			// rows are ignored. A null cost code becomes 0.
			var first = vwRows[0];
			var costCode = first.CostCode ?? 0;
			var hesabName = first.HesabName ?? string.Empty;
			// اگر تایتل از اندروید خالی باشد، از ستون FactorName ویو VwFactor استفاده می‌شود.
			var factorTitle = !string.IsNullOrWhiteSpace(androidFactorTitle)
				? androidFactorTitle.Trim()
				: first.FactorName ?? "فاکتور";

			var sumBefDiscont = vwRows.Sum(x => x.TotRowBeforDis ?? 0m);
			// Adds per-row goods discounts to the header-level discount. For example, rows with 30
			// and 20 plus a header discount of 50 give 100.
			var sumDiscontTotRow = vwRows.Sum(x => x.GoodsDiscont) + (header.TotalDiscont ?? 0m);
			var sumTax = vwRows.Sum(x => x.TaxGoods);
			var sumOtherTax = vwRows.Sum(x => x.OtherTax);
			var sumAvarezTax = vwRows.Sum(x => x.AvarezTax);
			// Net amount that goes on the customer line. Example: gross 1000, discount 100, VAT
			// 90, other tax 0, avarez 10 gives 1000 - 100 + 90 + 0 + 10 = 1000.
			var sumKhales = sumBefDiscont - sumDiscontTotRow + sumTax + sumOtherTax + sumAvarezTax;

			// The voucher number is max+1 within the fiscal year, read before any insert under an
			// exclusive table lock held until the caller's transaction ends, so two saves running
			// at once for the same year never read the same max.
			var sanadNum = await GetNewSanadNumAsync(_context, header.YearCode);
			// Awaited after the lock, so key generation also runs while the lock is held.
			var sanadId = await getNextSanadIdAsync();

			// AddAsync only starts tracking the row; it reaches the database when the caller
			// saves.
			await _context.TblDocumentHeaders.AddAsync(new TblDocumentHeader
			{
				SanadId = sanadId,
				YearCode = header.YearCode,
				SanadNum = sanadNum,
				SanadDate = header.FactorDate,
				SanadComment = BuildSanadComment(factorTitle, header.FactorNum),
				SanadKind = 2, // ثابت
				SanadTaraz = true,
				Editable = false,
				FactorId = factorId,
				UserIdReg = header.UserIdReg,
				DateTimeReg = header.DateReg,
				TimeReg = header.TimeReg
			});

			var articles = await BuildArticlesAsync(
				header,
				androidFactorKind,
				factorTitle,
				costCode,
				hesabName,
				sanadId,
				sumBefDiscont,
				sumDiscontTotRow,
				sumKhales,
				sumTax,
				sumOtherTax,
				sumAvarezTax);

			// Dealer lines come after the invoice lines and balance among themselves, so they
			// leave the invoice-side totals untouched.
			articles.AddRange(await BuildDealerArticlesAsync(header, sanadId, costCode, factorTitle));

			if (articles.Count > 0)
				await _context.TblDocumentDetails.AddRangeAsync(articles);

			return sanadNum;
		}

		private async Task<List<TblDocumentDetail>> BuildArticlesAsync(
			TblFactorHeader header,
			int androidFactorKind,
			string factorTitle,
			int costCode,
			string hesabName,
			long sanadId,
			decimal sumBefDiscont,
			decimal sumDiscontTotRow,
			decimal sumKhales,
			decimal sumTax,
			decimal sumOtherTax,
			decimal sumAvarezTax)
		{
			// Null account parts on the header become 0, so the customer line is still written,
			// against account 0 parts.
			var customerAcc = new AccountParts(
				header.HesabK ?? 0,
				header.HesabM ?? 0,
				header.HesabT1 ?? 0L,
				header.HesabT2 ?? 0L);

			// Sale has its own builder. Purchase and sales return share a mirrored layout that
			// differs only in the three KindCodes passed in; a sales return uses the sale discount
			// and sale VAT accounts.
			return androidFactorKind switch
			{
				AndroidKindForosh => await BuildSaleArticlesAsync(
					header, factorTitle, costCode, hesabName, sanadId, customerAcc,
					sumBefDiscont, sumDiscontTotRow, sumKhales, sumTax, sumOtherTax, sumAvarezTax),
				AndroidKindKharid => await BuildPurchaseArticlesAsync(
					header, factorTitle, costCode, hesabName, sanadId, customerAcc,
					sumBefDiscont, sumDiscontTotRow, sumKhales, sumTax, sumOtherTax, sumAvarezTax,
					"Buy", "BuyDiscont", "VAT_Buy"),
				AndroidKindBackForosh => await BuildPurchaseArticlesAsync(
					header, factorTitle, costCode, hesabName, sanadId, customerAcc,
					sumBefDiscont, sumDiscontTotRow, sumKhales, sumTax, sumOtherTax, sumAvarezTax,
					"BackSale", "SaleDiscont", "VAT_Sale"),
				_ => throw new InvalidOperationException("نوع فاکتور برای ثبت سند پشتیبانی نمی‌شود")
			};
		}

		/// <summary>
		/// Customer net and discount go on the debit side; gross sales and the three taxes go on
		/// the credit side. With the example above, debits are 1000 + 100 and credits are 1000 + 90
		/// + 0 + 10, both 1100. All five settings are looked up before any line is built, so a
		/// missing KindCode throws even if its amount is zero.
		/// </summary>
		private async Task<List<TblDocumentDetail>> BuildSaleArticlesAsync(
			TblFactorHeader header,
			string factorTitle,
			int costCode,
			string hesabName,
			long sanadId,
			AccountParts customerAcc,
			decimal sumBefDiscont,
			decimal sumDiscontTotRow,
			decimal sumKhales,
			decimal sumTax,
			decimal sumOtherTax,
			decimal sumAvarezTax)
		{
			// حساب‌های سمت فاکتور از tbl_AccSetting.
			var saleAcc = await GetSystemHesabFromAccSettingAsync("Sale");
			var discountAcc = await GetSystemHesabFromAccSettingAsync("SaleDiscont");
			var taxAcc = await GetSystemHesabFromAccSettingAsync("VAT_Sale");
			var otherTaxAcc = await GetSystemHesabFromAccSettingAsync("OtherTAX");
			var avarezAcc = await GetSystemHesabFromAccSettingAsync("AvarezTAX");

			var articles = new List<TblDocumentDetail>();
			var factorNum = header.FactorNum;
			// Only the customer line uses this comment, which states the discount amount when
			// there is one.
			var factorComment = BuildFactorComment(factorTitle, factorNum, sumDiscontTotRow);

			// The customer line is the only one with rizGardesh false.
			AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
				factorComment, bed: sumKhales, bes: 0, rizGardesh: false);

			AddArticle(articles, header.YearCode, sanadId, discountAcc, costCode,
				$"تخفیف فاکتور {factorTitle} {factorNum} ({hesabName})",
				bed: sumDiscontTotRow, bes: 0, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, saleAcc, costCode,
				$"فاکتور {factorTitle} {factorNum}",
				bed: 0, bes: sumBefDiscont, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, taxAcc, costCode,
				$"مالیات بر ارزش افزوده {factorTitle} برای فاکتور {factorNum} ({hesabName})",
				bed: 0, bes: sumTax, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, otherTaxAcc, costCode,
				$"سایر وجوهات قانونی {factorTitle} {factorNum} ({hesabName})",
				bed: 0, bes: sumOtherTax, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, avarezAcc, costCode,
				$"سایر مالیات و عوارض {factorTitle} {factorNum} ({hesabName})",
				bed: 0, bes: sumAvarezTax, rizGardesh: true);

			return articles;
		}

		/// <summary>
		/// Mirror of the sale layout: the counter account and the taxes go on the debit side; the
		/// customer net and the discount go on the credit side. Example: gross 1000, discount 100,
		/// VAT 90 gives debits 1000 + 90 and credits 990 + 100, both 1090.
		/// </summary>
		private async Task<List<TblDocumentDetail>> BuildPurchaseArticlesAsync(
			TblFactorHeader header,
			string factorTitle,
			int costCode,
			string hesabName,
			long sanadId,
			AccountParts customerAcc,
			decimal sumBefDiscont,
			decimal sumDiscontTotRow,
			decimal sumKhales,
			decimal sumTax,
			decimal sumOtherTax,
			decimal sumAvarezTax,
			string counterAccountKind,
			string discountKind,
			string vatKind)
		{
			var counterAcc = await GetSystemHesabFromAccSettingAsync(counterAccountKind);
			var discountAcc = await GetSystemHesabFromAccSettingAsync(discountKind);
			var taxAcc = await GetSystemHesabFromAccSettingAsync(vatKind);
			var otherTaxAcc = await GetSystemHesabFromAccSettingAsync("OtherTAX");
			var avarezAcc = await GetSystemHesabFromAccSettingAsync("AvarezTAX");

			var articles = new List<TblDocumentDetail>();
			var factorNum = header.FactorNum;
			var factorComment = BuildFactorComment(factorTitle, factorNum, sumDiscontTotRow);

			AddArticle(articles, header.YearCode, sanadId, counterAcc, costCode,
				$"فاکتور {factorTitle} {factorNum}", bed: sumBefDiscont, bes: 0, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, taxAcc, costCode,
				$"مالیات بر ارزش افزوده {factorTitle} برای فاکتور {factorNum} ({hesabName})",
				bed: sumTax, bes: 0, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, otherTaxAcc, costCode,
				$"سایر وجوهات قانونی {factorTitle} {factorNum} ({hesabName})",
				bed: sumOtherTax, bes: 0, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, avarezAcc, costCode,
				$"سایر مالیات و عوارض {factorTitle} {factorNum} ({hesabName})",
				bed: sumAvarezTax, bes: 0, rizGardesh: true);

			AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
				factorComment, bed: 0, bes: sumKhales, rizGardesh: false);

			AddArticle(articles, header.YearCode, sanadId, discountAcc, costCode,
				$"تخفیف فاکتور {factorTitle} {factorNum} ({hesabName})",
				bed: 0, bes: sumDiscontTotRow, rizGardesh: true);

			return articles;
		}

		/// <summary>
		/// For each dealer row of the invoice, adds a balanced pair: debit the CostDealer expense
		/// account and credit the dealer's own account with the same amount. The CostDealer setting
		/// is looked up only when dealer rows exist.
		/// </summary>
		private async Task<List<TblDocumentDetail>> BuildDealerArticlesAsync(
			TblFactorHeader header,
			long sanadId,
			int costCode,
			string factorTitle)
		{
			var articles = new List<TblDocumentDetail>();

			var dealers = await _context.TblDealers
				.AsNoTracking()
				.Where(x => x.FactorId == header.FactorId)
				.ToListAsync();
			if (dealers.Count == 0)
				return articles;

			var salesmanCostAcc = await GetSystemHesabFromAccSettingAsync("CostDealer");

			foreach (var dealer in dealers)
			{
				var prc = dealer.Prc ?? 0m;
				// Zero, negative or null amounts add no pair for that dealer.
				if (prc <= 0m)
					continue;

				var comment = $"هزینه بازاریاب بابت {factorTitle} {header.FactorNum}";
				AddArticle(articles, header.YearCode, sanadId, salesmanCostAcc, costCode, comment,
					bed: prc, bes: 0, rizGardesh: false);

				var dealerAcc = new AccountParts(
					dealer.KolCode ?? 0,
					dealer.MoeenCode ?? 0,
					dealer.Taf1Code ?? 0L,
					dealer.Taf2Code ?? 0L);

				AddArticle(articles, header.YearCode, sanadId, dealerAcc, costCode, comment,
					bed: 0, bes: prc, rizGardesh: false);
			}

			return articles;
		}

		private static string BuildSanadComment(string factorTitle, long factorNum)
		{
			return $"فاکتور {factorTitle} {factorNum}";
		}

		/// <summary>
		/// Example: title T, number 15 and discount 100 give the plain text with the discount note
		/// appended; a discount of 0 leaves no note.
		/// </summary>
		private static string BuildFactorComment(string factorTitle, long factorNum, decimal sumDiscontTotRow)
		{
			var comment = $"فاکتور {factorTitle} {factorNum}";
			if (sumDiscontTotRow > 0)
				comment += $" (کسر تخفیف مبلغ {sumDiscontTotRow})";
			return comment;
		}

		/// <summary>
		/// The next voucher number, max + 1 within the financial year, for invoices and payments
		/// alike. It is read inside the caller's transaction, after taking an exclusive table lock
		/// that is held until that transaction ends.
		/// </summary>
		internal static async Task<long> GetNewSanadNumAsync(SolrirexSoftDBContext context, int yearCode)
		{
			// TOP 0 returns no rows. It only takes an exclusive lock on the whole table, and
			// HOLDLOCK keeps it until the surrounding transaction ends. Other writers to this
			// table wait until then, whatever their year.
			await context.Database.ExecuteSqlRawAsync("SELECT TOP 0 1 FROM tbl_DocumentHeader WITH (TABLOCKX, HOLDLOCK)");
			var maxNum = await context.TblDocumentHeaders
				.Where(x => x.YearCode == yearCode)
				.MaxAsync(x => (long?)x.SanadNum);
			// A year with no vouchers yet starts at 1.
			return (maxNum ?? 0) + 1;
		}

		/// <summary>
		/// Takes the first row with this KindCode. A missing row throws, naming the KindCode; null
		/// code parts become 0.
		/// </summary>
		private async Task<AccountParts> GetSystemHesabFromAccSettingAsync(string kindCode)
		{
			var row = await _context.TblAccSettings
				.AsNoTracking()
				.FirstOrDefaultAsync(x => x.KindCode == kindCode);

			if (row == null)
			{
				throw new InvalidOperationException(
					$"حساب سیستمی «{kindCode}» در tbl_AccSetting پیدا نشد");
			}

			return new AccountParts(
				row.KolCode ?? 0,
				row.MoeenCode ?? 0,
				row.FirstTafasiliCode ?? 0L,
				row.SecondTafsiliCode ?? 0L);
		}

		private static void AddArticle(
			List<TblDocumentDetail> articles,
			int yearCode,
			long sanadId,
			AccountParts account,
			int costCode,
			string comment,
			decimal bed,
			decimal bes,
			bool rizGardesh)
		{
			// Callers always set one side to zero, so this drops only lines with no amount, for
			// example the discount line of an undiscounted invoice.
			if (bed + bes == 0)
				return;

			articles.Add(new TblDocumentDetail
			{
				YearCode = yearCode,
				SanadId = sanadId,
				Kol = account.Kol,
				Moeen = account.Moeen,
				FirstTaf = account.T1,
				SecondTaf = account.T2,
				CostCode = costCode,
				Comment = comment?.Length > 255 ? comment[..255] : comment,
				Bed = bed,
				Bes = bes,
				RizGardesh = rizGardesh
			});
		}

		/// <summary>
		/// Immutable holder of the four account code parts that AddArticle copies into Kol, Moeen,
		/// FirstTaf and SecondTaf.
		/// </summary>
		private readonly struct AccountParts
		{
			public AccountParts(int kol, int moeen, long t1, long t2)
			{
				Kol = kol;
				Moeen = moeen;
				T1 = t1;
				T2 = t2;
			}

			public int Kol { get; }
			public int Moeen { get; }
			public long T1 { get; }
			public long T2 { get; }
		}

	}
}
