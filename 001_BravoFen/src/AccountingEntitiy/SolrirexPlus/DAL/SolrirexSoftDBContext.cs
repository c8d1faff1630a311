/*
 * Gives Entity Framework Core one unit-of-work entry point to a database, exposing each mapped
 * entity type as a DbSet property. Callers construct it with options, typically from dependency
 * injection, or with no arguments, and then query a set with LINQ. Queries are translated to SQL
 * and run only when enumerated. Entities read through any set are tracked by the same context
 * instance, so edits across several sets are written together by one SaveChanges call. An instance
 * holds a connection and a change tracker and is not thread-safe, so each unit of work should
 * create its own context and dispose it when done.
 */
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class SolrirexSoftDBContext : DbContext
{
    /// <summary>
    /// Leaves the options empty, so the provider and connection string must be supplied by an
    /// OnConfiguring override. If nothing supplies them, EF Core throws InvalidOperationException
    /// on the first query or save, not here. EF Core design-time tools can also create the context
    /// through this constructor.
    /// </summary>
    public SolrirexSoftDBContext()
    {
    }

    /// <summary>
    /// Hands options built for this exact context type to the base class, which is how an
    /// AddDbContext registration injects the provider and connection string. Because the options
    /// type is generic over this class, options built for a different context cannot be passed in
    /// by mistake.
    /// </summary>
    public SolrirexSoftDBContext(DbContextOptions<SolrirexSoftDBContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Every set is declared virtual with a public setter. DbContext assigns an instance to each
    /// DbSet property when the context is constructed, and EF Core adds each property's entity type
    /// to the model through this same discovery. Being virtual lets a derived context or a mocking
    /// library replace a set in tests. A set holds no data itself: Add or Remove only marks
    /// entities in the shared change tracker until SaveChanges runs.
    /// </summary>
    public virtual DbSet<TblAccOption> TblAccOptions { get; set; }

    public virtual DbSet<TblAccSetting> TblAccSettings { get; set; }

    public virtual DbSet<TblAk> TblAks { get; set; }

    public virtual DbSet<TblAvalDore> TblAvalDores { get; set; }

    public virtual DbSet<TblCheck> TblChecks { get; set; }

    public virtual DbSet<TblCheckHistory> TblCheckHistories { get; set; }

    public virtual DbSet<TblCheckRasDetail> TblCheckRasDetails { get; set; }

    public virtual DbSet<TblCheckRasHeader> TblCheckRasHeaders { get; set; }

    public virtual DbSet<TblCheckTazmin> TblCheckTazmins { get; set; }

    public virtual DbSet<TblComment> TblComments { get; set; }

    public virtual DbSet<TblCompany> TblCompanies { get; set; }

    public virtual DbSet<TblCostCenter> TblCostCenters { get; set; }

    public virtual DbSet<TblCrm> TblCrms { get; set; }

    public virtual DbSet<TblDafaterTejary> TblDafaterTejaries { get; set; }

    public virtual DbSet<TblDasteCheck> TblDasteChecks { get; set; }

    public virtual DbSet<TblDealer> TblDealers { get; set; }

    public virtual DbSet<TblDocKind> TblDocKinds { get; set; }

    public virtual DbSet<TblDocumentDetail> TblDocumentDetails { get; set; }

    /// <summary>
    /// Each set is queried on its own, so a query on one set returns only its own rows. Rows from
    /// another set, such as the matching detail rows, come back only through a join, a separate
    /// query or an Include written into that query. Loading one set never fills another.
    /// </summary>
    public virtual DbSet<TblDocumentHeader> TblDocumentHeaders { get; set; }

    public virtual DbSet<TblDriverFactor> TblDriverFactors { get; set; }

    public virtual DbSet<TblExcelTemplateColumn> TblExcelTemplateColumns { get; set; }

    public virtual DbSet<TblExcelTemplateDetail> TblExcelTemplateDetails { get; set; }

    public virtual DbSet<TblExcelTemplateHeader> TblExcelTemplateHeaders { get; set; }

    public virtual DbSet<TblExcelTemplateHistory> TblExcelTemplateHistories { get; set; }

    public virtual DbSet<TblExcelTemplateKind> TblExcelTemplateKinds { get; set; }

    public virtual DbSet<TblFactorDetail> TblFactorDetails { get; set; }

    public virtual DbSet<TblFactorHeader> TblFactorHeaders { get; set; }

    public virtual DbSet<TblFactorKind> TblFactorKinds { get; set; }

    public virtual DbSet<TblFactorPrint> TblFactorPrints { get; set; }

    public virtual DbSet<TblFinancialYear> TblFinancialYears { get; set; }

    public virtual DbSet<TblFirstTafsili> TblFirstTafsilis { get; set; }

    public virtual DbSet<TblFormolTolid> TblFormolTolids { get; set; }

    public virtual DbSet<TblGood> TblGoods { get; set; }

    public virtual DbSet<TblGoodsBarCode> TblGoodsBarCodes { get; set; }

    public virtual DbSet<TblGoodsGroup> TblGoodsGroups { get; set; }

    public virtual DbSet<TblGoodsPrize> TblGoodsPrizes { get; set; }

    public virtual DbSet<TblGoodsSerial> TblGoodsSerials { get; set; }

    public virtual DbSet<TblGroupAccount> TblGroupAccounts { get; set; }

    public virtual DbSet<TblHesabRelation> TblHesabRelations { get; set; }

    public virtual DbSet<TblHistory> TblHistories { get; set; }

    public virtual DbSet<TblKol> TblKols { get; set; }

    public virtual DbSet<TblLabel> TblLabels { get; set; }

    public virtual DbSet<TblManategh> TblManateghs { get; set; }

    public virtual DbSet<TblMobileSendHistoy> TblMobileSendHistoys { get; set; }

    public virtual DbSet<TblMobileSetting> TblMobileSettings { get; set; }

    public virtual DbSet<TblMoeen> TblMoeens { get; set; }

    public virtual DbSet<TblPridazo> TblPridazos { get; set; }

    public virtual DbSet<TblPridazoSetting> TblPridazoSettings { get; set; }

    public virtual DbSet<TblPaymentDetail> TblPaymentDetails { get; set; }

    public virtual DbSet<TblPaymentHeader> TblPaymentHeaders { get; set; }

    public virtual DbSet<TblPelekaniPorsant> TblPelekaniPorsants { get; set; }

    public virtual DbSet<TblPelekaniTakhfif> TblPelekaniTakhfifs { get; set; }

    public virtual DbSet<TblPriceLabel> TblPriceLabels { get; set; }

    public virtual DbSet<TblReportCreatorField> TblReportCreatorFields { get; set; }

    public virtual DbSet<TblReportNote> TblReportNotes { get; set; }

    public virtual DbSet<TblRole> TblRoles { get; set; }

    public virtual DbSet<TblSanadKind> TblSanadKinds { get; set; }

    public virtual DbSet<TblSecondTafsili> TblSecondTafsilis { get; set; }

    public virtual DbSet<TblSecondTafsiliGroup> TblSecondTafsiliGroups { get; set; }

    public virtual DbSet<TblSetting> TblSettings { get; set; }

    public virtual DbSet<TblStoreHouse> TblStoreHouses { get; set; }

    public virtual DbSet<TblTahvil> TblTahvils { get; set; }

    public virtual DbSet<TblTelephone> TblTelephones { get; set; }

    public virtual DbSet<TblTikItem> TblTikItems { get; set; }

    /// <summary>
    /// Querying a set twice in one context returns the already tracked instance for a row with the
    /// same key. Unsaved edits to that instance are kept rather than overwritten by the fresh
    /// database values. Use AsNoTracking or a new context when current database values are needed.
    /// </summary>
    public virtual DbSet<TblTransferDocsHistory> TblTransferDocsHistories { get; set; }

    public virtual DbSet<TblUnit> TblUnits { get; set; }

    public virtual DbSet<TblUser> TblUsers { get; set; }

    public virtual DbSet<TblUserRestrictHesab> TblUserRestrictHesabs { get; set; }

    public virtual DbSet<TblUserRole> TblUserRoles { get; set; }

    public virtual DbSet<TblVamDetail> TblVamDetails { get; set; }

    public virtual DbSet<TblVamHeader> TblVamHeaders { get; set; }

    public virtual DbSet<TblWarehouseManageDetail> TblWarehouseManageDetails { get; set; }

    public virtual DbSet<TblWarehouseManageHeader> TblWarehouseManageHeaders { get; set; }

    public virtual DbSet<TblWcalculation> TblWcalculations { get; set; }

    public virtual DbSet<TblWcalculationEydiSanavat> TblWcalculationEydiSanavats { get; set; }

    public virtual DbSet<TblWcontract> TblWcontracts { get; set; }

    public virtual DbSet<TblWcontractItem> TblWcontractItems { get; set; }

    public virtual DbSet<TblWelement> TblWelements { get; set; }

    public virtual DbSet<TblWelemntRelation> TblWelemntRelations { get; set; }

    public virtual DbSet<TblWgharardadKind> TblWgharardadKinds { get; set; }

    public virtual DbSet<TblWjob> TblWjobs { get; set; }

    public virtual DbSet<TblWkargah> TblWkargahs { get; set; }

    public virtual DbSet<TblWkhedmatLocation> TblWkhedmatLocations { get; set; }

    public virtual DbSet<TblWmonthlyDatum> TblWmonthlyData { get; set; }

    public virtual DbSet<TblWmosade> TblWmosades { get; set; }

    public virtual DbSet<TblWpayRollSetting> TblWpayRollSettings { get; set; }

    public virtual DbSet<TblWpersonel> TblWpersonels { get; set; }

    public virtual DbSet<TblWtaxbranch> TblWtaxbranches { get; set; }

    public virtual DbSet<TblZdocumentRecycle> TblZdocumentRecycles { get; set; }

    public virtual DbSet<TblZfactorRecycle> TblZfactorRecycles { get; set; }

    /// <summary>
    /// By EF Core convention, each property name here becomes the default table name for its entity
    /// unless the model maps the entity elsewhere. Renaming a property can therefore change which
    /// table is read. Removing a property drops its type from the model unless another mapped
    /// entity references it.
    /// </summary>
    public virtual DbSet<TblZone> TblZones { get; set; }

    public virtual DbSet<TempExcelColumn> TempExcelColumns { get; set; }

    public virtual DbSet<VwAllHesab> VwAllHesabs { get; set; }

    public virtual DbSet<VwCheck> VwChecks { get; set; }

    public virtual DbSet<VwDealer> VwDealers { get; set; }

    public virtual DbSet<VwDocument> VwDocuments { get; set; }

    public virtual DbSet<VwDocumentList> VwDocumentLists { get; set; }

    public virtual DbSet<VwDriverFactor> VwDriverFactors { get; set; }

    public virtual DbSet<VwExcelTempelate> VwExcelTempelates { get; set; }

    public virtual DbSet<VwFactor> VwFactors { get; set; }

    public virtual DbSet<VwFactorDealer> VwFactorDealers { get; set; }

    public virtual DbSet<VwFactorList> VwFactorLists { get; set; }

    public virtual DbSet<VwFactorSerial> VwFactorSerials { get; set; }

    public virtual DbSet<VwFactorWithBackSale> VwFactorWithBackSales { get; set; }

    public virtual DbSet<VwGood> VwGoods { get; set; }

    public virtual DbSet<VwHcode> VwHcodes { get; set; }

    public virtual DbSet<VwHcodeTotal> VwHcodeTotals { get; set; }

    public virtual DbSet<VwHesabRelation> VwHesabRelations { get; set; }

    public virtual DbSet<VwLightFactor> VwLightFactors { get; set; }

    public virtual DbSet<VwPaymentDetail> VwPaymentDetails { get; set; }

    public virtual DbSet<VwPaymentList> VwPaymentLists { get; set; }

    public virtual DbSet<VwSerialGood> VwSerialGoods { get; set; }

    public virtual DbSet<VwSerialGoodsMojody> VwSerialGoodsMojodies { get; set; }

    public virtual DbSet<VwWcalculation> VwWcalculations { get; set; }

    public virtual DbSet<VwWcontractItem> VwWcontractItems { get; set; }

    public virtual DbSet<VwWmonthLyDatum> VwWmonthLyData { get; set; }

    /// <summary>
    /// Sets from here to the end are declared exactly like the ones above. Whether SaveChanges can
    /// write to one depends on its entity mapping: EF Core refuses to insert, update or delete an
    /// entity type configured without a key, although such a type can still be queried.
    /// </summary>
    public virtual DbSet<VwWpersonel> VwWpersonels { get; set; }
}
