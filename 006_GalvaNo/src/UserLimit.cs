namespace GalvaNo
{
    /// <summary>
    /// Limit codes FrmRoles edits by hand. The server's limit patterns define the numbers; no file
    /// here gives them, so these values only have to be distinct.
    /// </summary>
    public enum UserLimit
    {
        DownSaveFont = 501,
        PullSalebillDifferentPrice,
        AutoLockSaleNowDifferentPrice,
        AutoLockSaleNowDifferentPriceCalculate,
        ProductListShowingColumns,
        ConnectSoftwareDatabase,
        ConnectSoftwareDatabaseSelection,
        ProductCountingShowDynamicColumns,
        ProductCountingShowDynamicColumnsLabel
    }
}
