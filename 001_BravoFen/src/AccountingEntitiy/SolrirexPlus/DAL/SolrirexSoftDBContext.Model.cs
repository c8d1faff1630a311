/*
 * Narrows the EF Core model to an explicit list of entity types, then maps them by a naming rule:
 * Vw types become keyless views named VW_*, and the rest become tables named tbl_*, with two table
 * names overridden afterwards. It then declares keys that the conventions would not find and
 * registers four long sequences for header keys that the code assigns itself. Finally it wires the
 * foreign keys, including composite ones whose columns must follow the target key's order.
 */
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Model of the sets the library reads and writes: tables tbl_*, views VW_* (keyless), keys, the
/// foreign keys between them and the four sequences. The other sets stay out of the model.
/// </summary>
public partial class SolrirexSoftDBContext
{
    /// <summary>
    /// Twenty-two tables and five views; any type missing here is dropped from the model by the
    /// loop below, so its set cannot be queried.
    /// </summary>
    static readonly Type[] MappedTypes =
    {
        typeof(TblAccSetting), typeof(TblUser), typeof(TblKol), typeof(TblMoeen), typeof(TblSecondTafsiliGroup),
        typeof(TblSecondTafsili), typeof(TblHesabRelation), typeof(TblFactorKind), typeof(TblFactorHeader),
        typeof(TblFactorDetail), typeof(TblDealer), typeof(TblDriverFactor), typeof(TblDocumentHeader),
        typeof(TblDocumentDetail), typeof(TblPaymentHeader), typeof(TblPaymentDetail), typeof(TblCheck),
        typeof(TblGood), typeof(TblGoodsGroup), typeof(TblUnit), typeof(TblStoreHouse), typeof(TblFinancialYear),
        typeof(VwHcodeTotal), typeof(VwFactor), typeof(VwFactorList), typeof(VwCheck), typeof(VwDocument),
    };

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // ToList copies the types first, because Ignore removes entity types from the model that
        // is being enumerated.
        foreach (var type in modelBuilder.Model.GetEntityTypes().Select(e => e.ClrType).Except(MappedTypes).ToList())
            modelBuilder.Ignore(type);

        foreach (var seq in new[] { "seq_FactorID", "seq_DocumentID", "seq_PaymentID", "seq_CheckGUID" })
            modelBuilder.HasSequence<long>(seq);

        // Example: VwFactorList maps to view VW_FactorList, and TblFactorHeader maps to table
        // tbl_FactorHeader.
        foreach (var type in MappedTypes)
        {
            var name = type.Name;
            if (name.StartsWith("Vw"))
                modelBuilder.Entity(type).HasNoKey().ToView("VW_" + name.Substring(2));
            else
                modelBuilder.Entity(type).ToTable("tbl_" + name.Substring(3));
        }
        // These later calls replace the names the rule gave, tbl_Good and tbl_SecondTafsili.
        modelBuilder.Entity<TblGood>().ToTable("tbl_Goods");
        modelBuilder.Entity<TblSecondTafsili>().ToTable("tbl_Second_Tafsili");

        // Keys are declared where the property name does not fit EF's Id convention; the composite
        // keys fix the column order that the foreign keys below must follow.
        modelBuilder.Entity<TblUser>().HasKey(e => e.UserId);
        modelBuilder.Entity<TblKol>().HasKey(e => e.Code);
        modelBuilder.Entity<TblFactorKind>().HasKey(e => e.Code);
        modelBuilder.Entity<TblFinancialYear>().HasKey(e => e.Code);
        modelBuilder.Entity<TblUnit>().HasKey(e => e.Code);
        modelBuilder.Entity<TblStoreHouse>().HasKey(e => e.Code);
        modelBuilder.Entity<TblSecondTafsiliGroup>().HasKey(e => e.Code);
        modelBuilder.Entity<TblSecondTafsili>().HasKey(e => e.Code);
        modelBuilder.Entity<TblMoeen>().HasKey(e => new { e.KolCode, e.Code });
        modelBuilder.Entity<TblGoodsGroup>().HasKey(e => new { e.G1code, e.G2code, e.G3code });
        modelBuilder.Entity<TblHesabRelation>().HasKey(e => new { e.KolCode, e.MoeenCode, e.TafGroupCode });
        // Keys taken from the sequences are set by the code, never by the database.
        modelBuilder.Entity<TblFactorHeader>().HasKey(e => e.FactorId);
        // Without ValueGeneratedNever, EF Core would treat a numeric single-column key as
        // generated on insert.
        modelBuilder.Entity<TblFactorHeader>().Property(e => e.FactorId).ValueGeneratedNever();
        modelBuilder.Entity<TblDocumentHeader>().HasKey(e => e.SanadId);
        modelBuilder.Entity<TblDocumentHeader>().Property(e => e.SanadId).ValueGeneratedNever();
        modelBuilder.Entity<TblPaymentHeader>().HasKey(e => e.PayId);
        modelBuilder.Entity<TblPaymentHeader>().Property(e => e.PayId).ValueGeneratedNever();
        modelBuilder.Entity<TblCheck>().HasKey(e => e.CheckId);

        // The Moeen key is (KolCode, Code), so each Moeen is identified within its Kol by the
        // first key column.
        modelBuilder.Entity<TblMoeen>().HasOne(e => e.KolCodeNavigation).WithMany(k => k.TblMoeens).HasForeignKey(e => e.KolCode);
        modelBuilder.Entity<TblHesabRelation>(e =>
        {
            e.HasOne(r => r.KolCodeNavigation).WithMany(k => k.TblHesabRelations).HasForeignKey(r => r.KolCode);
            // The foreign key (KolCode, MoeenCode) matches TblMoeen's (KolCode, Code) in order, so
            // a relation row names a Kol and a Moeen under that Kol.
            e.HasOne(r => r.TblMoeen).WithMany(m => m.TblHesabRelations).HasForeignKey(r => new { r.KolCode, r.MoeenCode });
            e.HasOne(r => r.TafGroupCodeNavigation).WithMany(g => g.TblHesabRelations).HasForeignKey(r => r.TafGroupCode);
        });
        // WithOne() takes no argument because TblSecondTafsili has no navigation back to its
        // group; GroupCode alone links them.
        modelBuilder.Entity<TblSecondTafsiliGroup>().HasMany(g => g.TblSecondTafsilis).WithOne().HasForeignKey(t => t.GroupCode);
        modelBuilder.Entity<TblGood>(e =>
        {
            // This three-part key points at TblGoodsGroup's (G1code, G2code, G3code) in the same
            // order.
            e.HasOne(g => g.G).WithMany(g => g.TblGoods).HasForeignKey(g => new { g.G1code, g.G2code, g.G3code });
            e.HasOne(g => g.UnitCodeNavigation).WithMany(u => u.TblGoods).HasForeignKey(g => g.UnitCode);
        });
        modelBuilder.Entity<TblFactorHeader>(e =>
        {
            e.HasOne(h => h.TitleCodeNavigation).WithMany(k => k.TblFactorHeaders).HasForeignKey(h => h.TitleCode);
            e.HasOne(h => h.YearCodeNavigation).WithMany(y => y.TblFactorHeaders).HasForeignKey(h => h.YearCode);
        });
        modelBuilder.Entity<TblFactorDetail>(e =>
        {
            e.HasOne(d => d.Factor).WithMany(h => h.TblFactorDetails).HasForeignKey(d => d.FactorId);
            // HasPrincipalKey points GoodsCode at TblGood.Code, which EF then treats as a key of
            // TblGood for this link.
            e.HasOne(d => d.GoodsCodeNavigation).WithMany(g => g.TblFactorDetails).HasForeignKey(d => d.GoodsCode).HasPrincipalKey(g => g.Code);
            e.HasOne(d => d.StoreCodeNavigation).WithMany(s => s.TblFactorDetails).HasForeignKey(d => d.StoreCode);
            e.HasOne(d => d.YearCodeNavigation).WithMany(y => y.TblFactorDetails).HasForeignKey(d => d.YearCode);
        });
        modelBuilder.Entity<TblDealer>(e =>
        {
            e.HasOne(d => d.Factor).WithMany(h => h.TblDealers).HasForeignKey(d => d.FactorId);
            e.HasOne(d => d.YearCodeNavigation).WithMany(y => y.TblDealers).HasForeignKey(d => d.YearCode);
        });
        modelBuilder.Entity<TblDriverFactor>(e =>
        {
            e.HasOne(d => d.Factor).WithMany(h => h.TblDriverFactors).HasForeignKey(d => d.FactorId);
            e.HasOne(d => d.YearCodeNavigation).WithMany(y => y.TblDriverFactors).HasForeignKey(d => d.YearCode);
        });
        modelBuilder.Entity<TblDocumentHeader>().HasOne(h => h.YearCodeNavigation).WithMany(y => y.TblDocumentHeaders).HasForeignKey(h => h.YearCode);
        modelBuilder.Entity<TblDocumentDetail>(e =>
        {
            e.HasOne(d => d.Sanad).WithMany(h => h.TblDocumentDetails).HasForeignKey(d => d.SanadId);
            e.HasOne(d => d.YearCodeNavigation).WithMany(y => y.TblDocumentDetails).HasForeignKey(d => d.YearCode);
        });
        modelBuilder.Entity<TblPaymentDetail>(e =>
        {
            e.HasOne(d => d.Pay).WithMany(h => h.TblPaymentDetails).HasForeignKey(d => d.PayId);
            e.HasOne(d => d.YearCodeNavigation).WithMany(y => y.TblPaymentDetails).HasForeignKey(d => d.YearCode);
        });
        modelBuilder.Entity<TblCheck>(e =>
        {
            // A check refers to payment headers twice, through PayId and PayIdVagozary, so each
            // link is mapped to its own collection and EF does not pair them up by itself.
            e.HasOne(c => c.Pay).WithMany(h => h.TblCheckPays).HasForeignKey(c => c.PayId);
            e.HasOne(c => c.PayIdVagozaryNavigation).WithMany(h => h.TblCheckPayIdVagozaryNavigations).HasForeignKey(c => c.PayIdVagozary);
        });
    }
}
