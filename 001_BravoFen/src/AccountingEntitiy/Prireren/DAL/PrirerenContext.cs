/*
 * Maps nine entity classes onto relational tables for Entity Framework Core. Each is exposed as a
 * DbSet, and OnModelCreating sets the keys, indexes, column types, lengths, encodings and database
 * defaults that naming conventions alone would not give. EF Core builds this model once per
 * context type, on first use, and caches it, so every query and SaveChanges call through any
 * instance uses these mappings. Column types such as money, image and ntext, and defaults written
 * in T-SQL, tie the model to SQL Server.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace BravoFen.AccountingEntitiy.Prireren.DAL
{
    /// <summary>
    /// An instance tracks every entity it loads or adds until disposed, so it is meant for one unit
    /// of work and must not be shared across threads.
    /// </summary>
    public class PrirerenContext : DbContext
    {
        /// <summary>
        /// Leaves the options empty, so a provider and connection must be configured before the
        /// first query or EF Core throws when it tries to reach the database.
        /// </summary>
        public PrirerenContext()
        {
        }

        /// <summary>
        /// Used by AddDbContext and similar registrations. The generic options type ties the
        /// provider and connection settings to this context class.
        /// </summary>
        public PrirerenContext(DbContextOptions<PrirerenContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Each set is the query and change-tracking entry point for one mapped table. They are
        /// virtual, so a derived class or mocking library can override them.
        /// </summary>
        public virtual DbSet<Ashkhas> Ashkhas { get; set; }
        public virtual DbSet<AshkhasS> AshkhasS { get; set; }
        public virtual DbSet<Books> Books { get; set; }
        public virtual DbSet<Books_Group> Books_Group { get; set; }
        public virtual DbSet<CountVolumes> CountVolumes { get; set; }
        public virtual DbSet<StartBooks> StartBooks { get; set; }
        public virtual DbSet<Stores> Stores { get; set; }
        public virtual DbSet<TafziliAshkhasTakhfif> TafziliAshkhasTakhfif { get; set; }
        public virtual DbSet<TafziliMojodiKala> TafziliMojodiKala { get; set; }

        /// <summary>
        /// Called when the cached model is first built, not per instance. A change here alters the
        /// model for every instance and must match the actual schema or a migration, or queries
        /// fail at run time.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Ashkhas>(entity =>
            {
                entity.HasKey(e => e.Bid);

                // Without this, a numeric key would by convention be database-generated. Here the
                // application must assign Bid before saving, and tracking two entities with the
                // same Bid in one context throws.
                entity.Property(e => e.Bid).ValueGeneratedNever();

                // IsUnicode(false) maps the column to varchar instead of nvarchar, so characters
                // outside the column's code page can be lost on save.
                entity.Property(e => e.Address).IsUnicode(false);

                // decimal(5, 2) holds at most 999.99 in magnitude. A value such as 12.345 is
                // rounded by SQL Server to 12.35, and 1000 overflows and fails the save.
                entity.Property(e => e.CalcPercent).HasColumnType("decimal(5, 2)");

                // money keeps exactly four decimal places.
                entity.Property(e => e.Checky).HasColumnType("money");

                entity.Property(e => e.CompanyName).IsUnicode(false);

                // With HasMaxLength(50) this becomes varchar(50). A longer string fails at
                // SaveChanges with a truncation error rather than being cut.
                entity.Property(e => e.CorporateCode)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Email).IsUnicode(false);

                entity.Property(e => e.Fax).IsUnicode(false);

                // The database default is used only when EF leaves the column out of the INSERT,
                // which happens when the property still holds its CLR default value at insert
                // time.
                entity.Property(e => e.IsVisitor).HasDefaultValueSql("((0))");

                entity.Property(e => e.Manager).IsUnicode(false);

                entity.Property(e => e.Naghdy).HasColumnType("money");

                // IsRequired makes the column NOT NULL. EF does not check this itself, so a null
                // Nme surfaces as a DbUpdateException from the database on save.
                entity.Property(e => e.Nme)
                    .IsRequired()
                    .IsUnicode(false);

                entity.Property(e => e.Pishshomare).IsUnicode(false);

                entity.Property(e => e.Properties).IsUnicode(false);

                entity.Property(e => e.Region)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.SMS).IsUnicode(false);

                entity.Property(e => e.Tel1).IsUnicode(false);

                entity.Property(e => e.Tel2).IsUnicode(false);

                entity.Property(e => e.city)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.job)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.mellinum)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                // decimal(15, 0) stores whole numbers of up to 15 digits. Any fractional part is
                // rounded away on save.
                entity.Property(e => e.portalid).HasColumnType("decimal(15, 0)");

                entity.Property(e => e.postal)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.statecity)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.wooid).HasColumnType("decimal(15, 0)");
            });

            // Repeats the Ashkhas mapping except that IsVisitor gets no database default here. An
            // edit to one entity's mapping is not applied to the other.
            modelBuilder.Entity<AshkhasS>(entity =>
            {
                entity.HasKey(e => e.Bid);

                entity.Property(e => e.Bid).ValueGeneratedNever();

                entity.Property(e => e.Address).IsUnicode(false);

                entity.Property(e => e.CalcPercent).HasColumnType("decimal(5, 2)");

                entity.Property(e => e.Checky).HasColumnType("money");

                entity.Property(e => e.CompanyName).IsUnicode(false);

                entity.Property(e => e.CorporateCode)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.Email).IsUnicode(false);

                entity.Property(e => e.Fax).IsUnicode(false);

                entity.Property(e => e.Manager).IsUnicode(false);

                entity.Property(e => e.Naghdy).HasColumnType("money");

                entity.Property(e => e.Nme)
                    .IsRequired()
                    .IsUnicode(false);

                entity.Property(e => e.Pishshomare).IsUnicode(false);

                entity.Property(e => e.Properties).IsUnicode(false);

                entity.Property(e => e.Region)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.SMS).IsUnicode(false);

                entity.Property(e => e.Tel1).IsUnicode(false);

                entity.Property(e => e.Tel2).IsUnicode(false);

                entity.Property(e => e.city)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.job)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.mellinum)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.portalid).HasColumnType("decimal(15, 0)");

                entity.Property(e => e.postal)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.statecity)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.wooid).HasColumnType("decimal(15, 0)");
            });

            modelBuilder.Entity<Books>(entity =>
            {
                // Unlike Ashkhas, the key is not marked ValueGeneratedNever. If BID is an integer
                // type, EF by convention expects the database to generate it on insert and leaves
                // it out of the INSERT.
                entity.HasKey(e => e.BID);

                // Index names are given explicitly so the model matches indexes already in the
                // database. Renaming one here makes a migration drop and recreate it.
                entity.HasIndex(e => e.Bcode).HasName("NonClusteredIndex-20180114-111204");

                entity.HasIndex(e => e.IsBase).HasName("NonClusteredIndex-20180114-111226");

                entity.HasIndex(e => e.IsMoeen).HasName("NonClusteredIndex-20180114-111237");

                entity.HasIndex(e => e.IsTafzili).HasName("NonClusteredIndex-20180114-111244");

                entity.HasIndex(e => e.KBID).HasName("NonClusteredIndex-20180114-111254");

                entity.HasIndex(e => e.MBID).HasName("NonClusteredIndex-20180114-111302");

                // Column order matters. Filters on KBID alone or on KBID plus MBID can seek this
                // index, while a filter on MBID alone relies on the single-column index above.
                entity.HasIndex(e => new { e.KBID, e.MBID }).HasName("NonClusteredIndex-20180114-111312");

                entity.Property(e => e.BDaste).HasMaxLength(20);

                entity.Property(e => e.BGroup).HasMaxLength(20);

                // image is the legacy SQL Server binary type and maps to a byte array property.
                entity.Property(e => e.BImg).HasColumnType("image");

                entity.Property(e => e.BName)
                    .IsRequired()
                    .IsUnicode(false);

                entity.Property(e => e.BShortName).HasMaxLength(15);

                // decimal(30, 5) allows 25 integer digits and five decimals.
                entity.Property(e => e.Remain).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.mahiat).HasMaxLength(10);

                // Without IsUnicode(false) this is an nvarchar(max) NOT NULL column, unlike BName
                // above, which is varchar.
                entity.Property(e => e.strCode).IsRequired();
            });

            modelBuilder.Entity<Books_Group>(entity =>
            {
                entity.HasKey(e => e.gid);

                // gid must be assigned by the application before insert, as with Bid on Ashkhas.
                entity.Property(e => e.gid).ValueGeneratedNever();

                entity.Property(e => e.allgroup).HasMaxLength(50);

                entity.Property(e => e.gcolor).HasMaxLength(50);

                entity.Property(e => e.grealText).HasMaxLength(50);

                entity.Property(e => e.gstr).HasColumnType("ntext");

                entity.Property(e => e.gtext).HasMaxLength(50);

                // -1 is filled in by the database only when EF omits srcbid from the INSERT, that
                // is, when the property still has its CLR default.
                entity.Property(e => e.srcbid).HasDefaultValueSql("((-1))");
            });

            modelBuilder.Entity<CountVolumes>(entity =>
            {
                entity.HasKey(e => e.CID);

                // default is a C# keyword, so the property carries a leading underscore and
                // HasColumnName restores the real column name.
                entity.Property(e => e._default).HasColumnName("default");
            });

            modelBuilder.Entity<StartBooks>(entity =>
            {
                entity.HasKey(e => e.SID);

                // CheckMahiat defaults to 1 in the database, while the three flags below default
                // to 0. Each default applies only when EF omits the column from the INSERT.
                entity.Property(e => e.CheckMahiat).HasDefaultValueSql("((1))");

                entity.Property(e => e.HasRelated).HasDefaultValueSql("((0))");

                entity.Property(e => e.HasSpecial).HasDefaultValueSql("((0))");

                entity.Property(e => e.IsRelated).HasDefaultValueSql("((0))");

                entity.Property(e => e.SColor).HasColumnType("ntext");

                entity.Property(e => e.SDesc).HasColumnType("ntext");

                entity.Property(e => e.SGroup).HasColumnType("ntext");

                entity.Property(e => e.SImg).HasColumnType("image");

                entity.Property(e => e.SMahiat).HasColumnType("ntext");

                entity.Property(e => e.SName).HasColumnType("ntext");

                // For this string column, a null value at insert time leaves the column out of the
                // INSERT, so the database fills it with the default expression given here.
                entity.Property(e => e.SProperties)
                    .HasColumnType("ntext")
                    .HasDefaultValueSql("(N'$V')");

                entity.Property(e => e.SShortName).HasColumnType("ntext");

                entity.Property(e => e.Sdaste).HasColumnType("ntext");

                entity.Property(e => e.Stooltip).HasColumnType("ntext");

                entity.Property(e => e.fullname).HasMaxLength(50);

                entity.Property(e => e.shortname).HasMaxLength(50);
            });

            modelBuilder.Entity<Stores>(entity =>
            {
                entity.HasKey(e => e.Aid);

                // Required with a length limit, so this becomes nvarchar(50) NOT NULL. Null or
                // over-long names fail at save.
                entity.Property(e => e.AName)
                    .IsRequired()
                    .HasMaxLength(50);

                entity.Property(e => e.Aworker).HasMaxLength(50);
            });

            modelBuilder.Entity<TafziliAshkhasTakhfif>(entity =>
            {
                // Naming the primary key constraint keeps the model in step with the existing
                // constraint, so migrations do not try to rename it.
                entity.HasKey(e => e.TakhfID)
                    .HasName("PK_Takhfif");

                // MoneyFrom and MoneyTo share the money type. Nothing here enforces that MoneyFrom
                // is below MoneyTo.
                entity.Property(e => e.MoneyFrom).HasColumnType("money");

                entity.Property(e => e.MoneyTo).HasColumnType("money");
            });

            modelBuilder.Entity<TafziliMojodiKala>(entity =>
            {
                // Bid is both the key and, below, never generated, so each row's Bid must be
                // supplied by the caller.
                entity.HasKey(e => e.Bid)
                    .HasName("PK_MojodiKala");

                entity.HasIndex(e => e.FanyNo).HasName("NonClusteredIndex-20180114-114728");

                // This index is not unique, so the database does not stop two rows from having the
                // same Barcode.
                entity.HasIndex(e => e.Barcode).HasName("NonClusteredIndex-20180114-114745");

                entity.Property(e => e.Bid).ValueGeneratedNever();

                entity.Property(e => e.ArzeshAfzodePercent).HasColumnType("decimal(30, 5)");

                // Required varchar(50). An empty string passes the NOT NULL check, while null or
                // more than 50 characters fails at save.
                entity.Property(e => e.Barcode)
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.BazaryabPercent).HasColumnType("decimal(30, 5)");

                // Price columns use decimal(30, 10), keeping ten decimal places and 20 integer
                // digits. Most other amounts in this entity keep five.
                entity.Property(e => e.BuyPrice1).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.BuyPrice2).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.BuyPrice3).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.BuyPriceArzy).HasColumnType("decimal(30, 5)");

                // ControlSerial and HasSerial below both default to 0 in the database when EF
                // omits them from the INSERT.
                entity.Property(e => e.ControlSerial).HasDefaultValueSql("((0))");

                entity.Property(e => e.Each1Equal3).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.Each2Equal1).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.FanyNo)
                    .HasMaxLength(50)
                    .IsUnicode(false);

                entity.Property(e => e.FiMasrafKonande).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.FrasiName).IsUnicode(false);

                // Same range as CalcPercent on Ashkhas: at most 999.99, rounded to two decimals.
                entity.Property(e => e.GiftPercent).HasColumnType("decimal(5, 2)");

                entity.Property(e => e.GiftPrice).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.HamkarPrice1).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.HamkarPrice2).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.HamkarPrice3).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.HasSerial).HasDefaultValueSql("((0))");

                entity.Property(e => e.IranCode).HasMaxLength(50);

                entity.Property(e => e.LastT1).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.MarjoPercent).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.Properties).IsUnicode(false);

                entity.Property(e => e.SNumber).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.SRemain).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.SecondPrice1).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.SecondPrice2).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.SecondPrice3).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.SellPrice1).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.SellPrice2).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.SellPrice3).HasColumnType("decimal(30, 10)");

                entity.Property(e => e.T1).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.T2).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.T3).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.TA1).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.TA2).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.TA3).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.TR).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.TakhfifPercent).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.maliatPercent).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.mu).HasMaxLength(8);

                entity.Property(e => e.portalid).HasColumnType("decimal(15, 0)");

                // Without IsUnicode(false) this is nvarchar(13), and longer values fail at save.
                entity.Property(e => e.sstid).HasMaxLength(13);

                // variantid, portalid and wooid all use decimal(15, 0) for whole numbers of up to
                // 15 digits.
                entity.Property(e => e.variantid).HasColumnType("decimal(15, 0)");

                entity.Property(e => e.wooLastT1).HasColumnType("decimal(30, 5)");

                entity.Property(e => e.wooid).HasColumnType("decimal(15, 0)");
            });
        }
    }
}
