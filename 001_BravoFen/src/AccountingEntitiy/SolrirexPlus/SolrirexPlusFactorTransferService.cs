/*
 * Builds a transfer factor from an existing factor by staging changes on the shared context. Any
 * transfer already linked to the main factor is deleted, and a new header with a caller-supplied
 * id is added and linked back. Each detail line is then copied into the destination store. Nothing
 * is saved here, so the caller must call SaveChanges on the same context afterwards.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

internal sealed class SolrirexPlusFactorTransferService
{
    private readonly SolrirexSoftDBContext _context;

    public SolrirexPlusFactorTransferService(SolrirexSoftDBContext context)
    {
        this._context = context;
    }

    public async Task CreateTransferFactorAsync(long mainFactorId, Func<Task<long>> getNextFactorIdAsync)
    {
        var mainHeader = await this._context.TblFactorHeaders.FirstOrDefaultAsync(x => x.FactorId == mainFactorId);
        if (mainHeader == null)
            throw new InvalidOperationException("فاکتور اصلی برای ثبت انتقال پیدا نشد");

        // A null or non-positive destination store throws before anything is staged, so the
        // context is left unchanged.
        var targetStore = mainHeader.StoreMaghsad ?? 0;
        if (targetStore <= 0)
            throw new InvalidOperationException("انبار مقصد برای فاکتور انتقال مشخص نیست");

        // Deleting and recreating keeps one transfer per main factor. Details are removed before
        // their header. A linked id whose header no longer exists only has its details removed.
        if (mainHeader.EnteghalFactorId != null && mainHeader.EnteghalFactorId.Value > 0)
        {
            var oldTransferId = mainHeader.EnteghalFactorId.Value;
            var oldTransferDetails = await this._context.TblFactorDetails.Where(x => x.FactorId == oldTransferId).ToListAsync();
            this._context.TblFactorDetails.RemoveRange(oldTransferDetails);

            var oldTransferHeader = await this._context.TblFactorHeaders.FirstOrDefaultAsync(x => x.FactorId == oldTransferId);
            if (oldTransferHeader != null)
                this._context.TblFactorHeaders.Remove(oldTransferHeader);
        }

        var transferFactorId = await getNextFactorIdAsync();
        long transferFactorNum;
        // The transfer reuses the main factor's number with its sign flipped, e.g. factor 125
        // gives transfer -125.
        transferFactorNum = -1 * mainHeader.FactorNum;

        var transferHeader = new TblFactorHeader()
        {
            FactorId = transferFactorId,
            YearCode = mainHeader.YearCode,
            FactorNum = transferFactorNum,
            FactorDate = mainHeader.FactorDate,
            TitleCode = mainHeader.TitleCode,
            StoreMaghsad = 0,
        };
        await this._context.TblFactorHeaders.AddAsync(transferHeader);
        mainHeader.EnteghalFactorId = transferFactorId;

        // The untracked read uses the original lines only as a template and does not attach them
        // to the context.
        var mainDetails = await this._context.TblFactorDetails.AsNoTracking().Where(x => x.FactorId == mainFactorId).ToListAsync();
        foreach (var detail in mainDetails)
        {
            // Each clone keeps the goods code and both quantities but moves to the destination
            // store, with Io fixed at 1 whatever the original line had.
            var clone = new TblFactorDetail()
            {
                YearCode = mainHeader.YearCode,
                FactorId = transferFactorId,
                StoreCode = targetStore,
                Io = 1,
                GoodsCode = detail.GoodsCode,
                TedadFari = detail.TedadFari,
                Tedad = detail.Tedad
            };
            await this._context.TblFactorDetails.AddAsync(clone);
        }
    }
}
