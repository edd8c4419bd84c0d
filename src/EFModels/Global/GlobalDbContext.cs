/*
 * Maps a timetable, stop and tariff database on SQL Server to Entity Framework Core entities and
 * exposes one DbSet per table or view. The caller supplies provider and connection through the
 * constructor's options. OnModelCreating then fixes keys, column sizes and types, defaults,
 * indexes and foreign keys with explicit constraint names, so any schema EF produces uses exactly
 * those names. Most relationships use ClientSetNull, so deletes do not cascade in the database.
 * One relationship, TripStop to Platform, cascades. The five view_ types are keyless and serve
 * reads only.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using td_timetable_lib.EFModels.Global.Entity;

namespace td_timetable_lib.EFModels.Global;

/// <summary>
/// Each instance tracks the entities it loads or adds until SaveChanges writes them, so an instance
/// is one unit of work. EF Core contexts do not support concurrent operations on a single instance.
/// </summary>
public class GlobalDbContext : DbContext
{
    /// <summary>
    /// Takes its provider and connection from the options, so the caller must choose SQL Server.
    /// OnModelCreating relies on SQL Server-only features such as newid(), getdate(), the money and
    /// image column types and a Windows collation name.
    /// </summary>
    public GlobalDbContext(DbContextOptions<GlobalDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Every set is virtual, so a subclass or a mocking library can replace it. Each set queries
    /// and tracks the entity type configured for it in OnModelCreating.
    /// </summary>
    public virtual DbSet<Agency> Agency { get; set; }

    public virtual DbSet<AgencyType> AgencyType { get; set; }

    public virtual DbSet<Beacon> Beacon { get; set; }

    public virtual DbSet<BeaconDefault> BeaconDefault { get; set; }

    public virtual DbSet<BeaconHistory> BeaconHistory { get; set; }

    public virtual DbSet<CityTransport> CityTransport { get; set; }

    public virtual DbSet<CommonProperty> CommonProperty { get; set; }

    public virtual DbSet<Line> Line { get; set; }

    public virtual DbSet<LineDirection> LineDirection { get; set; }

    public virtual DbSet<LineStop> LineStop { get; set; }

    public virtual DbSet<LineType> LineType { get; set; }

    public virtual DbSet<Municipality> Municipality { get; set; }

    public virtual DbSet<Network> Network { get; set; }

    public virtual DbSet<Parameter> Parameter { get; set; }

    public virtual DbSet<Platform> Platform { get; set; }

    public virtual DbSet<PlatformRegister> PlatformRegister { get; set; }

    public virtual DbSet<PlatformZone> PlatformZone { get; set; }

    public virtual DbSet<Poi> Poi { get; set; }

    public virtual DbSet<PoiType> PoiType { get; set; }

    public virtual DbSet<PriceList> PriceList { get; set; }

    public virtual DbSet<PriceTable> PriceTable { get; set; }

    public virtual DbSet<Product> Product { get; set; }

    public virtual DbSet<SignRegister> SignRegister { get; set; }

    public virtual DbSet<SpecialPrice> SpecialPrice { get; set; }

    public virtual DbSet<Stop> Stop { get; set; }

    public virtual DbSet<StopGroup> StopGroup { get; set; }

    public virtual DbSet<StopRegister> StopRegister { get; set; }

    public virtual DbSet<StopShape> StopShape { get; set; }

    public virtual DbSet<StopShapePoint> StopShapePoint { get; set; }

    public virtual DbSet<StopType> StopType { get; set; }

    public virtual DbSet<SubZone> SubZone { get; set; }

    public virtual DbSet<Tariff> Tariff { get; set; }

    public virtual DbSet<TariffArea> TariffArea { get; set; }

    public virtual DbSet<TariffAreaPrice> TariffAreaPrice { get; set; }

    public virtual DbSet<TariffData> TariffData { get; set; }

    public virtual DbSet<TariffGroup> TariffGroup { get; set; }

    public virtual DbSet<TariffLanguage> TariffLanguage { get; set; }

    public virtual DbSet<TariffProperty> TariffProperty { get; set; }

    public virtual DbSet<TariffValidity> TariffValidity { get; set; }

    public virtual DbSet<TimeTableData> TimeTableData { get; set; }

    public virtual DbSet<Transfer> Transfer { get; set; }

    public virtual DbSet<TransportPoint> TransportPoint { get; set; }

    public virtual DbSet<TransportPointType> TransportPointType { get; set; }

    public virtual DbSet<TransportType> TransportType { get; set; }

    public virtual DbSet<Trip> Trip { get; set; }

    public virtual DbSet<TripSign> TripSign { get; set; }

    public virtual DbSet<TripStop> TripStop { get; set; }

    public virtual DbSet<TripStopSign> TripStopSign { get; set; }

    public virtual DbSet<TripValidity> TripValidity { get; set; }

    public virtual DbSet<UserParameter> UserParameter { get; set; }

    public virtual DbSet<ValidityTime> ValidityTime { get; set; }

    public virtual DbSet<Zone> Zone { get; set; }

    public virtual DbSet<ZoneRoute> ZoneRoute { get; set; }

    public virtual DbSet<ZoneRouteZone> ZoneRouteZone { get; set; }

    public virtual DbSet<ZoneUnitCount> ZoneUnitCount { get; set; }

    /// <summary>
    /// The two tpl_ sets are keyed by composite keys built from their own columns, so rows are
    /// identified by value pairs rather than by a generated id.
    /// </summary>
    public virtual DbSet<tpl_Stop> tpl_Stop { get; set; }

    public virtual DbSet<tpl_TripStop> tpl_TripStop { get; set; }

    /// <summary>
    /// The view_ sets are keyless. EF can query them but does not track the results, and
    /// SaveChanges cannot insert, update or delete through them.
    /// </summary>
    public virtual DbSet<view_Line> view_Line { get; set; }

    public virtual DbSet<view_Platform> view_Platform { get; set; }

    public virtual DbSet<view_Poi> view_Poi { get; set; }

    public virtual DbSet<view_Stop> view_Stop { get; set; }

    public virtual DbSet<view_StopPlatform> view_StopPlatform { get; set; }

    /// <summary>
    /// EF calls this once per context type while building the model and caches the result. Anything
    /// configured here therefore applies to every instance and cannot depend on per-instance state.
    /// The order of the Entity blocks does not matter, because EF resolves relationships once the
    /// whole model is built.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Sets the database default collation that EF uses when it creates the database. CI makes
        // string comparisons case-insensitive and AS makes them accent-sensitive, so the unique
        // indexes on names below treat "ABC" and "abc" as equal.
        modelBuilder.UseCollation("Slovak_100_CI_AS");

        modelBuilder.Entity<Agency>(entity =>
        {
            // No two agencies may share a Number. An insert or update that repeats one fails on
            // this unique index when SaveChanges runs.
            entity.HasIndex(e => e.Number, "UQ_Agency_Number").IsUnique();

            // The database fills the key with NEWID() on insert, and EF reads the generated value
            // back instead of creating one itself. The same pattern recurs for most key properties
            // below.
            entity.Property(e => e.AgencyId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.AddressCity).HasMaxLength(100);
            entity.Property(e => e.AddressCountry).HasMaxLength(100);
            entity.Property(e => e.AddressPostalCode).HasMaxLength(20);
            entity.Property(e => e.AddressStreet).HasMaxLength(255);
            entity.Property(e => e.BankName).HasMaxLength(100);
            entity.Property(e => e.CommercialRegister).HasMaxLength(255);
            entity.Property(e => e.CreditorName).HasMaxLength(100);
            entity.Property(e => e.Email).HasMaxLength(100);
            // 34 characters is the longest IBAN the IBAN standard allows.
            entity.Property(e => e.IBAN).HasMaxLength(34);
            entity.Property(e => e.IdentificationNumber).HasMaxLength(20);
            entity.Property(e => e.Name).HasMaxLength(255);
            // 11 characters fits the long BIC form: eight characters plus a three-character branch
            // code.
            entity.Property(e => e.SWIFT).HasMaxLength(11);
            entity.Property(e => e.ShortName).HasMaxLength(255);
            entity.Property(e => e.TaxIdentificationNumber).HasMaxLength(20);
            entity.Property(e => e.Telephone).HasMaxLength(50);
            entity.Property(e => e.Url).HasMaxLength(255);
            entity.Property(e => e.VatIdentificationNumber).HasMaxLength(20);

            // With ClientSetNull, deleting an AgencyType makes EF null the Type of the agencies it
            // is tracking before the DELETE runs. The constraint EF creates takes no action of its
            // own, so agencies EF has not loaded make the delete fail with a foreign key error.
            // Every other ClientSetNull relationship below behaves the same way.
            entity.HasOne(d => d.TypeNavigation).WithMany(p => p.Agency)
                .HasForeignKey(d => d.Type)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Agency_AgencyType");
        });

        modelBuilder.Entity<AgencyType>(entity =>
        {
            // ValueGeneratedNever makes the caller supply the key on every insert. EF neither
            // generates it nor expects the database to, so two new rows with the same id clash on
            // the primary key.
            entity.Property(e => e.AgencyTypeId).ValueGeneratedNever();
            entity.Property(e => e.Description).HasMaxLength(255);
            entity.Property(e => e.Name).HasMaxLength(100);
        });

        modelBuilder.Entity<Beacon>(entity =>
        {
            entity.Property(e => e.BeaconId).ValueGeneratedNever();
            // Stored as varchar(17). Six two-digit hex pairs plus five separators, as in
            // 00:1A:2B:3C:4D:5E, give exactly 17 characters.
            entity.Property(e => e.MAC)
                .HasMaxLength(17)
                .IsUnicode(false);
            // datetime, unlike datetime2, rounds to roughly three milliseconds, so a value read
            // back can differ slightly from the DateTime that was saved.
            entity.Property(e => e.StatusChanged).HasColumnType("datetime");

            entity.HasOne(d => d.Agency).WithMany(p => p.Beacon)
                .HasForeignKey(d => d.AgencyId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Beacon_Agency");
        });

        modelBuilder.Entity<BeaconDefault>(entity =>
        {
            // Non-unique composite index with AgencyId first. It serves lookups by agency alone as
            // well as by agency and BIN, and several rows may share the same pair.
            entity.HasIndex(e => new { e.AgencyId, e.BIN }, "IX_BeaconDefault_BIN");

            entity.Property(e => e.BeaconDefaultId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.MAC)
                .HasMaxLength(17)
                .IsUnicode(false);

            entity.HasOne(d => d.Agency).WithMany(p => p.BeaconDefault)
                .HasForeignKey(d => d.AgencyId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_BeaconDefault_Agency");
        });

        modelBuilder.Entity<BeaconHistory>(entity =>
        {
            // Non-unique index on the validity window. Filters on ValidFrom can seek on it
            // directly, but a filter on ValidTo alone cannot, because ValidTo is the second
            // column.
            entity.HasIndex(e => new { e.ValidFrom, e.ValidTo }, "IX_BeaconHistory_ValidPeriod");

            entity.Property(e => e.BeaconHistoryId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.ValidFrom).HasColumnType("datetime");
            entity.Property(e => e.ValidTo).HasColumnType("datetime");

            entity.HasOne(d => d.Beacon).WithMany(p => p.BeaconHistory)
                .HasForeignKey(d => d.BeaconId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_BeaconHistory_Beacon");
        });

        modelBuilder.Entity<CityTransport>(entity =>
        {
            // HasKey here only names the primary key constraint PK_City, which does not follow the
            // table name. The key property itself follows the naming convention.
            entity.HasKey(e => e.CityTransportId).HasName("PK_City");

            // Unique under the case-insensitive collation, so two names that differ only in letter
            // case cannot coexist.
            entity.HasIndex(e => e.Name, "UQ_City_Name").IsUnique();

            entity.Property(e => e.CityTransportId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(100);
        });

        modelBuilder.Entity<CommonProperty>(entity =>
        {
            // Fixes the primary key's constraint name instead of letting EF derive
            // PK_CommonProperty. The other HasKey(...).HasName(...) calls below do the same for
            // their tables.
            entity.HasKey(e => e.CommonPropertyId).HasName("PK__CommonPr__99681FEA923B1106");

            entity.Property(e => e.CommonPropertyId).ValueGeneratedNever();
            entity.Property(e => e.Value).HasMaxLength(200);

            entity.HasOne(d => d.TariffData).WithMany(p => p.CommonProperty)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__CommonPro__Tarif__62CF9BA3");
        });

        modelBuilder.Entity<Line>(entity =>
        {
            // Uniqueness is per timetable dataset. Key "10" may appear once under each
            // TimeTableDataId, so inserting it twice under one id fails, while using it under two
            // different ids succeeds.
            entity.HasIndex(e => new { e.ExternalKey, e.TimeTableDataId }, "UQ_Line_ExternalKey").IsUnique();

            entity.Property(e => e.LineId).HasDefaultValueSql("(newid())");
            // IsUnicode(false) maps to varchar, so characters outside the collation's code page
            // are not stored as sent. Name and NumberText remain nvarchar.
            entity.Property(e => e.ExternalKey)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Name).HasMaxLength(200);
            entity.Property(e => e.NumberText).HasMaxLength(10);

            entity.HasOne(d => d.LineType).WithMany(p => p.Line)
                .HasForeignKey(d => d.LineTypeID)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Line_LineType");

            // No OnDelete is given, so EF's convention applies: cascade when NetworkId is
            // required, ClientSetNull when it is optional. Every relationship below without an
            // OnDelete follows the same rule.
            entity.HasOne(d => d.Network).WithMany(p => p.Line)
                .HasForeignKey(d => d.NetworkId)
                .HasConstraintName("FK_Line_Network");

            entity.HasOne(d => d.TimeTableData).WithMany(p => p.Line)
                .HasForeignKey(d => d.TimeTableDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Line_TimeTableData");

            entity.HasOne(d => d.TransportType).WithMany(p => p.Line)
                .HasForeignKey(d => d.TransportTypeId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Line_TransportType");
        });

        modelBuilder.Entity<LineDirection>(entity =>
        {
            // Lets all directions of a line be loaded without a table scan.
            entity.HasIndex(e => e.LineId, "IX_LineDirection_LineId");

            entity.Property(e => e.LineDirectionId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.Line).WithMany(p => p.LineDirection)
                .HasForeignKey(d => d.LineId)
                .HasConstraintName("FK_LineDirection_Line");
        });

        modelBuilder.Entity<LineStop>(entity =>
        {
            // This index and the next let queries fetch the stops of a direction, or every
            // direction that serves a stop, without scanning LineStop.
            entity.HasIndex(e => e.LineDirectionId, "IX_LineStop_LineDirectionId");

            entity.HasIndex(e => e.StopId, "IX_LineStop_StopId");

            // Each direction has at most one stop per StopOrder. Every row is updated in its own
            // statement, so swapping the StopOrder of two stops in one SaveChanges can collide on
            // this index partway through. Moving one row to an unused value first avoids the
            // collision.
            entity.HasIndex(e => new { e.LineDirectionId, e.StopOrder }, "UI_LineDirectionID_StopOrder").IsUnique();

            entity.Property(e => e.LineStopId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.LineDirection).WithMany(p => p.LineStop)
                .HasForeignKey(d => d.LineDirectionId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LineStop_LineDirection");

            entity.HasOne(d => d.Stop).WithMany(p => p.LineStop)
                .HasForeignKey(d => d.StopId)
                .HasConstraintName("FK_LineStop_Stop");
        });

        modelBuilder.Entity<LineType>(entity =>
        {
            // Unlike AgencyType, the key is left to EF's key convention, so whether the database
            // generates new ids depends on the key's CLR type.
            entity.HasKey(e => e.LineTypeId).HasName("PK__LineType__FEB107F86BC805C5");

            entity.Property(e => e.Description).HasMaxLength(400);
            entity.Property(e => e.Name).HasMaxLength(100);
        });

        modelBuilder.Entity<Municipality>(entity =>
        {
            entity.Property(e => e.MunicipalityId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(255);
            entity.Property(e => e.ShortName).HasMaxLength(100);
        });

        modelBuilder.Entity<Network>(entity =>
        {
            entity.Property(e => e.NetworkId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(255);
        });

        modelBuilder.Entity<Parameter>(entity =>
        {
            // Each Key exists once under the case-insensitive collation. UserParameter rows refer
            // to a parameter through ParameterId, not through Key.
            entity.HasIndex(e => e.Key, "UQ_Parameter_Key").IsUnique();

            entity.Property(e => e.ParameterId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.DataType).HasMaxLength(255);
            entity.Property(e => e.Key).HasMaxLength(255);
        });

        modelBuilder.Entity<Platform>(entity =>
        {
            entity.HasIndex(e => e.TransportPointId, "IX_Platform_TransportPointId");

            entity.Property(e => e.PlatformId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Number).HasMaxLength(10);

            entity.HasOne(d => d.TransportPoint).WithMany(p => p.Platform)
                .HasForeignKey(d => d.TransportPointId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Platform_TransportPoint");
        });

        modelBuilder.Entity<PlatformRegister>(entity =>
        {
            // The key must be declared explicitly because PlatfomRegisterID matches neither Id nor
            // the type name followed by Id, so EF's convention would not find it.
            entity.HasKey(e => e.PlatfomRegisterID);

            entity.Property(e => e.PlatfomRegisterID).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Code).HasMaxLength(20);

            // Register platforms belong to a StopRegister rather than to a TransportPoint. No
            // OnDelete is set, so the convention rule described at Line.Network applies.
            entity.HasOne(d => d.StopRegister).WithMany(p => p.PlatformRegister)
                .HasForeignKey(d => d.StopRegisterID)
                .HasConstraintName("FK_PlatformRegister_StopRegister");
        });

        // Links platforms to zones. PlatformId uses ClientSetNull while ZoneId follows the
        // convention, so the two sides can behave differently when their principal is deleted.
        modelBuilder.Entity<PlatformZone>(entity =>
        {
            entity.Property(e => e.PlatformZoneId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.Platform).WithMany(p => p.PlatformZone)
                .HasForeignKey(d => d.PlatformId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PlatformZone_Platform");

            entity.HasOne(d => d.Zone).WithMany(p => p.PlatformZone)
                .HasForeignKey(d => d.ZoneId)
                .HasConstraintName("FK_PlatformZone_Zone");
        });

        modelBuilder.Entity<Poi>(entity =>
        {
            entity.HasIndex(e => e.TransportPointId, "IX_Poi_TransportPointId");

            entity.Property(e => e.PoiId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Address).HasMaxLength(300);
            entity.Property(e => e.Phone).HasMaxLength(50);
            entity.Property(e => e.Web).HasMaxLength(300);

            entity.HasOne(d => d.PoiType).WithMany(p => p.Poi)
                .HasForeignKey(d => d.PoiTypeId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Poi_PoiType");

            entity.HasOne(d => d.TransportPoint).WithMany(p => p.Poi)
                .HasForeignKey(d => d.TransportPointId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Poi_TransportPoint");
        });

        modelBuilder.Entity<PoiType>(entity =>
        {
            entity.HasIndex(e => e.ExternalKey, "IX_PoiType_ExternalKey");

            // Names must be unique regardless of letter case, while ExternalKey has a plain index
            // and may repeat.
            entity.HasIndex(e => e.Name, "UQ_PoiType_Name").IsUnique();

            entity.Property(e => e.Color).HasMaxLength(255);
            // On insert, EF leaves out a property whose value equals its CLR default, and the
            // database then stores true in its place.
            entity.Property(e => e.Enabled).HasDefaultValue(true);
            entity.Property(e => e.IconLink).HasMaxLength(500);
            entity.Property(e => e.Name).HasMaxLength(255);
        });

        modelBuilder.Entity<PriceList>(entity =>
        {
            entity.HasKey(e => e.PriceListId).HasName("PK__PriceLis__1E30F3AC2C2673FD");

            // The caller supplies PriceList keys, as it does for most tariff tables that follow.
            // Tariff, TariffData, TariffGroup and TariffValidity get NEWID() defaults instead.
            entity.Property(e => e.PriceListId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(200);

            // A price list points both to a CityTransport and to the TariffData it belongs to, and
            // both links use ClientSetNull.
            entity.HasOne(d => d.CityTransport).WithMany(p => p.PriceList)
                .HasForeignKey(d => d.CityTransportId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__PriceList__CityT__246854D6");

            entity.HasOne(d => d.TariffData).WithMany(p => p.PriceList)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__PriceList__Tarif__46335CF5");
        });

        modelBuilder.Entity<PriceTable>(entity =>
        {
            entity.HasKey(e => e.PriceTableId).HasName("PK__PriceTab__97BBDA4C41A96368");

            entity.Property(e => e.PriceTableId).ValueGeneratedNever();

            // A price table belongs to one TariffValidity. TariffAreaPrice rows then attach each
            // price to a TariffArea.
            entity.HasOne(d => d.TariffValidity).WithMany(p => p.PriceTable)
                .HasForeignKey(d => d.TariffValidityId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__PriceTabl__Tarif__5669C4BE");
        });

        modelBuilder.Entity<Product>(entity =>
        {
            entity.HasKey(e => e.ProductId).HasName("PK__Product__B40CC6CD38192E2B");

            entity.Property(e => e.ProductId).ValueGeneratedNever();

            // A product ties together a CityTransport, a TariffGroup and a TariffValidity, and
            // each link uses ClientSetNull.
            entity.HasOne(d => d.CityTransport).WithMany(p => p.Product)
                .HasForeignKey(d => d.CityTransportId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__Product__CityTra__255C790F");

            entity.HasOne(d => d.TariffGroup).WithMany(p => p.Product)
                .HasForeignKey(d => d.TariffGroupId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__Product__TariffG__66A02C87");

            entity.HasOne(d => d.TariffValidity).WithMany(p => p.Product)
                .HasForeignKey(d => d.TariffValidityId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__Product__TariffV__65AC084E");
        });

        modelBuilder.Entity<SignRegister>(entity =>
        {
            entity.Property(e => e.SignRegisterID).ValueGeneratedNever();
            // image is SQL Server's legacy large binary type, so the column holds raw bytes with
            // no size limit set here.
            entity.Property(e => e.Image).HasColumnType("image");
            entity.Property(e => e.Note).HasMaxLength(200);
            entity.Property(e => e.Symbol).HasMaxLength(10);
        });

        modelBuilder.Entity<SpecialPrice>(entity =>
        {
            entity.HasKey(e => e.SpecialPriceId).HasName("PK__SpecialP__353E449E7AF8E087");

            entity.Property(e => e.SpecialPriceId).ValueGeneratedNever();

            // A special price points to a PriceList, to two stops, to a TariffArea and to a
            // Tariff. Every one of these links uses ClientSetNull.
            entity.HasOne(d => d.PriceList).WithMany(p => p.SpecialPrice)
                .HasForeignKey(d => d.PriceListId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__SpecialPr__Price__77CAB889");

            // Stop is referenced twice, through StopFromId and StopToId. Each reference has its
            // own inverse collection on Stop, so EF can tell the two relationships apart.
            entity.HasOne(d => d.StopFromNavigation).WithMany(p => p.SpecialPriceStopFromNavigation)
                .HasForeignKey(d => d.StopFromId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__SpecialPr__StopF__7AA72534");

            entity.HasOne(d => d.StopToNavigation).WithMany(p => p.SpecialPriceStopToNavigation)
                .HasForeignKey(d => d.StopToId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__SpecialPr__StopT__7B9B496D");

            entity.HasOne(d => d.TariffArea).WithMany(p => p.SpecialPrice)
                .HasForeignKey(d => d.TariffAreaId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__SpecialPr__Tarif__78BEDCC2");

            entity.HasOne(d => d.Tariff).WithMany(p => p.SpecialPrice)
                .HasForeignKey(d => d.TariffId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__SpecialPr__Tarif__79B300FB");
        });

        modelBuilder.Entity<Stop>(entity =>
        {
            entity.HasIndex(e => e.TransportPointId, "IX_Stop_TransportPointId");

            entity.Property(e => e.StopId).HasDefaultValueSql("(newid())");
            // While StopTypeId holds its CLR default on insert, EF leaves it out and the database
            // stores 0.
            entity.Property(e => e.StopTypeId).HasDefaultValue((byte)0);

            entity.HasOne(d => d.StopType).WithMany(p => p.Stop)
                .HasForeignKey(d => d.StopTypeId)
                .HasConstraintName("FK_Stop_StopType");

            entity.HasOne(d => d.SubZone).WithMany(p => p.Stop)
                .HasForeignKey(d => d.SubZoneId)
                .HasConstraintName("FK_Stop_SubZone");

            entity.HasOne(d => d.TransportPoint).WithMany(p => p.Stop)
                .HasForeignKey(d => d.TransportPointId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Stop_TransportPoint");
        });

        modelBuilder.Entity<StopGroup>(entity =>
        {
            entity.Property(e => e.StopGroupId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Name).HasMaxLength(200);

            // Many-to-many between StopGroup and Stop through the StopGroupStop join table, which
            // has no entity class. EF models it as a Dictionary<string, object> shared-type entity
            // and writes join rows when stops are added to or removed from a group's Stop
            // collection.
            entity.HasMany(d => d.Stop).WithMany(p => p.StopGroup)
                .UsingEntity<Dictionary<string, object>>(
                    "StopGroupStop",
                    r => r.HasOne<Stop>().WithMany()
                        .HasForeignKey("StopId")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .HasConstraintName("FK_StopGroupStop_Stop"),
                    l => l.HasOne<StopGroup>().WithMany()
                        .HasForeignKey("StopGroupId")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .HasConstraintName("FK_StopGroupStop_StopGroup"),
                    j =>
                    {
                        // The composite key (StopGroupId, StopId) lets a stop appear in a given
                        // group only once. Adding the same stop to a group twice fails on insert.
                        j.HasKey("StopGroupId", "StopId");
                    });
        });

        modelBuilder.Entity<StopRegister>(entity =>
        {
            // Non-unique index led by StopRegisterNumber, so lookups by number alone, or by number
            // and type together, can use it.
            entity.HasIndex(e => new { e.StopRegisterNumber, e.StopRegisterType }, "IX_StopRegister_Number");

            entity.Property(e => e.StopRegisterID).HasDefaultValueSql("(newid())");
            entity.Property(e => e.District)
                .HasMaxLength(50)
                .IsUnicode(false);
            entity.Property(e => e.Name1).HasMaxLength(50);
            entity.Property(e => e.Name2).HasMaxLength(50);
            entity.Property(e => e.Name3).HasMaxLength(50);
            entity.Property(e => e.UrbanName).HasMaxLength(50);
            // smalldatetime stores values to the minute and covers a narrower range than datetime.
            // The SQL defaults supply a fixed, wide validity window whenever EF sends no value for
            // these two columns.
            entity.Property(e => e.ValidFrom)
                .HasDefaultValueSql("('2000-01-01')")
                .HasColumnType("smalldatetime");
            entity.Property(e => e.ValidTo)
                .HasDefaultValueSql("('2075-01-01')")
                .HasColumnType("smalldatetime");
        });

        modelBuilder.Entity<StopShape>(entity =>
        {
            entity.Property(e => e.StopShapeId).HasDefaultValueSql("(newid())");

            // A stop shape runs from one platform to another. Two relationships to Platform with
            // separate inverse collections keep the two ends apart, and each shape also belongs to
            // one TimeTableData.
            entity.HasOne(d => d.PlatformFrom).WithMany(p => p.StopShapePlatformFrom)
                .HasForeignKey(d => d.PlatformFromId)
                .HasConstraintName("FK_StopShape_PlatformFrom");

            entity.HasOne(d => d.PlatformTo).WithMany(p => p.StopShapePlatformTo)
                .HasForeignKey(d => d.PlatformToId)
                .HasConstraintName("FK_StopShape_PlatformTo");

            entity.HasOne(d => d.TimeTableData).WithMany(p => p.StopShape)
                .HasForeignKey(d => d.TimeTableDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_StopShape_TimeTableData");
        });

        modelBuilder.Entity<StopShapePoint>(entity =>
        {
            entity.Property(e => e.StopShapePointId).HasDefaultValueSql("(newid())");

            // Points belong to one StopShape under the convention rule. If StopShapeId is
            // required, deleting a shape also deletes its points.
            entity.HasOne(d => d.StopShape).WithMany(p => p.StopShapePoint)
                .HasForeignKey(d => d.StopShapeId)
                .HasConstraintName("FK_StopShapePoint_StopShape");
        });

        modelBuilder.Entity<StopType>(entity =>
        {
            entity.HasKey(e => e.StopTypeId).HasName("PK__StopType__02D6DDD3D17E88EF");

            entity.Property(e => e.BitMaskDescription).HasMaxLength(200);
            entity.Property(e => e.Description).HasMaxLength(400);
            entity.Property(e => e.Name).HasMaxLength(100);
        });

        modelBuilder.Entity<SubZone>(entity =>
        {
            entity.Property(e => e.SubZoneId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Name).HasMaxLength(200);

            entity.HasOne(d => d.Zone).WithMany(p => p.SubZone)
                .HasForeignKey(d => d.ZoneId)
                .HasConstraintName("FK_SubZone_Zone");
        });

        modelBuilder.Entity<Tariff>(entity =>
        {
            entity.HasKey(e => e.TariffId).HasName("PK__Tariff__EBAF9DB318AEC4CF");

            // Tariff keys get NEWID() defaults. ValidFrom and ValidTo are datetime columns, so the
            // rounding noted for Beacon applies to them.
            entity.Property(e => e.TariffId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Name).HasMaxLength(200);
            entity.Property(e => e.NameShort).HasMaxLength(100);
            entity.Property(e => e.ValidFrom).HasColumnType("datetime");
            entity.Property(e => e.ValidTo).HasColumnType("datetime");
        });

        modelBuilder.Entity<TariffArea>(entity =>
        {
            entity.HasKey(e => e.TariffAreaId).HasName("PK__TariffAr__2CF1A26B8A46E044");

            entity.Property(e => e.TariffAreaId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(200);

            entity.HasOne(d => d.PriceList).WithMany(p => p.TariffArea)
                .HasForeignKey(d => d.PriceListId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffAre__Price__4FBCC72F");

            entity.HasOne(d => d.Zone).WithMany(p => p.TariffArea)
                .HasForeignKey(d => d.ZoneId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffAre__ZoneI__50B0EB68");
        });

        modelBuilder.Entity<TariffAreaPrice>(entity =>
        {
            entity.HasKey(e => e.TariffAreaPriceId).HasName("PK__TariffAr__BC8C0D6D824EDB2C");

            entity.Property(e => e.TariffAreaPriceId).ValueGeneratedNever();
            // money is fixed-point with four decimal places. Prices avoid binary floating-point
            // error, but SQL Server rounds any digits beyond the fourth.
            entity.Property(e => e.Price).HasColumnType("money");

            entity.HasOne(d => d.PriceTable).WithMany(p => p.TariffAreaPrice)
                .HasForeignKey(d => d.PriceTableId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffAre__Price__59463169");

            entity.HasOne(d => d.TariffArea).WithMany(p => p.TariffAreaPrice)
                .HasForeignKey(d => d.TariffAreaId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffAre__Tarif__5A3A55A2");
        });

        // TariffData is the root of the tariff tables. Price lists, groups, validities, common
        // properties, zone routes and zone unit counts all reference it, and it references one
        // Agency.
        modelBuilder.Entity<TariffData>(entity =>
        {
            entity.HasKey(e => e.TariffDataId).HasName("PK__TariffDa__8BE81E6466F7C992");

            entity.Property(e => e.TariffDataId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Created).HasColumnType("datetime");
            entity.Property(e => e.ValidFrom).HasColumnType("datetime");
            entity.Property(e => e.ValidTo).HasColumnType("datetime");

            entity.HasOne(d => d.Agency).WithMany(p => p.TariffData)
                .HasForeignKey(d => d.AgencyId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffDat__Agenc__407A839F");
        });

        modelBuilder.Entity<TariffGroup>(entity =>
        {
            entity.HasKey(e => e.TariffGroupId).HasName("PK__TariffGr__E33AFADCDAD663F3");

            entity.Property(e => e.TariffGroupId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Name).HasMaxLength(100);

            entity.HasOne(d => d.TariffData).WithMany(p => p.TariffGroup)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffGro__Tarif__4356F04A");
        });

        modelBuilder.Entity<TariffLanguage>(entity =>
        {
            entity.HasKey(e => e.TariffLanguageId).HasName("PK__TariffLa__30DE21D9EB02C800");

            entity.Property(e => e.TariffLanguageId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(200);
            entity.Property(e => e.NameShort).HasMaxLength(100);

            entity.HasOne(d => d.TariffValidity).WithMany(p => p.TariffLanguage)
                .HasForeignKey(d => d.TariffValidityId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffLan__Tarif__5D16C24D");
        });

        modelBuilder.Entity<TariffProperty>(entity =>
        {
            entity.HasKey(e => e.TariffPropertyId).HasName("PK__TariffPr__01F88E69E92FC0F0");

            entity.Property(e => e.TariffPropertyId).ValueGeneratedNever();
            entity.Property(e => e.Value).HasMaxLength(100);

            entity.HasOne(d => d.TariffValidity).WithMany(p => p.TariffProperty)
                .HasForeignKey(d => d.TariffValidityId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffPro__Tarif__5FF32EF8");
        });

        // TariffValidity references a TariffData, a Tariff and a PriceList. The PriceList link has
        // no OnDelete, so the convention rule applies to it.
        modelBuilder.Entity<TariffValidity>(entity =>
        {
            entity.HasKey(e => e.TariffValidityId).HasName("PK__TariffVa__D97C83A5C6D438BB");

            entity.Property(e => e.TariffValidityId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.PriceList).WithMany(p => p.TariffValidity)
                .HasForeignKey(d => d.PriceListId)
                .HasConstraintName("FK__TariffVal__Price__4CE05A84");

            entity.HasOne(d => d.TariffData).WithMany(p => p.TariffValidity)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffVal__Tarif__4AF81212");

            entity.HasOne(d => d.Tariff).WithMany(p => p.TariffValidity)
                .HasForeignKey(d => d.TariffId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TariffVal__Tarif__4BEC364B");
        });

        // TimeTableData is the root of the timetable side. Line and StopShape rows reference it,
        // and it references one Agency.
        modelBuilder.Entity<TimeTableData>(entity =>
        {
            entity.HasKey(e => e.TimeTableDataId).HasName("PK__TimeTabl__C3D693B309D63A4B");

            entity.Property(e => e.TimeTableDataId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Created).HasColumnType("datetime");
            entity.Property(e => e.ValidFrom).HasColumnType("datetime");
            entity.Property(e => e.ValidTo).HasColumnType("datetime");

            entity.HasOne(d => d.Agency).WithMany(p => p.TimeTableData)
                .HasForeignKey(d => d.AgencyId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TimeTableData_Agency");
        });

        modelBuilder.Entity<Transfer>(entity =>
        {
            // Each TransportPoint foreign key has its own index, so transfers can be found from
            // either end.
            entity.HasIndex(e => e.TransportPoint1Id, "IX_Transport_TransportPoint1Id");

            entity.HasIndex(e => e.TransportPoint2Id, "IX_Transport_TransportPoint2Id");

            entity.Property(e => e.TransferId).HasDefaultValueSql("(newid())");

            // Transfer references TransportPoint twice. The separate inverse collections
            // TransferTransportPoint1 and TransferTransportPoint2 keep the two relationships
            // apart, and a transfer appears only in the collection for the side it is stored on.
            entity.HasOne(d => d.TransportPoint1).WithMany(p => p.TransferTransportPoint1)
                .HasForeignKey(d => d.TransportPoint1Id)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Transfer_TransportPoint1");

            entity.HasOne(d => d.TransportPoint2).WithMany(p => p.TransferTransportPoint2)
                .HasForeignKey(d => d.TransportPoint2Id)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Transfer_TransportPoint2");
        });

        modelBuilder.Entity<TransportPoint>(entity =>
        {
            // Declaring the trigger makes EF save this table without a bare OUTPUT clause, which
            // SQL Server rejects for tables that have triggers. Without this declaration, inserts
            // and updates to TransportPoint would fail.
            entity.ToTable(tb => tb.HasTrigger("trg_UpdateChanged_Stop"));

            entity.HasIndex(e => e.AgencyId, "IX_TransportPoint_Agency");

            entity.HasIndex(e => e.ExternalKey, "IX_TransportPoint_ExternalKey");

            entity.HasIndex(e => e.ParentId, "IX_TransportPoint_ParentId");

            entity.HasIndex(e => e.TransportPointTypeId, "IX_TransportPoint_TransportPointTypeId");

            entity.Property(e => e.TransportPointId).HasDefaultValueSql("(newid())");
            // Changed defaults to getdate() on insert. It is a datetime column, so the rounding
            // noted for Beacon applies.
            entity.Property(e => e.Changed)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.ExternalKey).HasMaxLength(50);
            entity.Property(e => e.Name).HasMaxLength(255);
            // While TransportPointTypeId holds its CLR default on insert, EF leaves it out and the
            // database stores 1 instead.
            entity.Property(e => e.TransportPointTypeId).HasDefaultValue(1);

            entity.HasOne(d => d.Agency).WithMany(p => p.TransportPoint)
                .HasForeignKey(d => d.AgencyId)
                .HasConstraintName("FK_TransportPoint_Agency");

            entity.HasOne(d => d.CityTransport).WithMany(p => p.TransportPoint)
                .HasForeignKey(d => d.CityTransportId)
                .HasConstraintName("FK_TransportPoint_CityTransport");

            entity.HasOne(d => d.Municipality).WithMany(p => p.TransportPoint)
                .HasForeignKey(d => d.MunicipalityId)
                .HasConstraintName("FK_TransportPoint_Municipality");

            // ParentId points to another TransportPoint, so transport points form a hierarchy.
            // InverseParent lists each point's direct children.
            entity.HasOne(d => d.Parent).WithMany(p => p.InverseParent)
                .HasForeignKey(d => d.ParentId)
                .HasConstraintName("FK_TransportPoin_ParentId");

            entity.HasOne(d => d.TransportPointType).WithMany(p => p.TransportPoint)
                .HasForeignKey(d => d.TransportPointTypeId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TransportPoint_TransportPointType");
        });

        modelBuilder.Entity<TransportPointType>(entity =>
        {
            entity.Property(e => e.TransportPointTypeId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(255);
        });

        modelBuilder.Entity<TransportType>(entity =>
        {
            // As with LineType and StopType, no ValueGeneratedNever is set on the key, so the key
            // convention governs how new ids are produced.
            entity.HasKey(e => e.TransportTypeId).HasName("PK__Transpor__D69386242D6156AE");

            entity.Property(e => e.Description).HasMaxLength(400);
            entity.Property(e => e.Name).HasMaxLength(100);
        });

        modelBuilder.Entity<Trip>(entity =>
        {
            // ExternalKey is capped at 20 characters and indexed without uniqueness, so several
            // trips may share one value.
            entity.Property(e => e.ExternalKey).HasMaxLength(20);

            entity.HasIndex(e => e.ExternalKey, "IX_Trip_ExternalKey");

            entity.HasIndex(e => e.LineDirectionId, "IX_Trip_LineDirectionId");

            // Indexes NextTripId so that the trips pointing to a given trip can be found without a
            // scan.
            entity.HasIndex(e => e.NextTripId, "IX_Trip_NextTripId");

            entity.Property(e => e.TripId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.LineDirection).WithMany(p => p.Trip)
                .HasForeignKey(d => d.LineDirectionId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Trip_LineDirection");
        });

        modelBuilder.Entity<TripSign>(entity =>
        {
            entity.Property(e => e.TripSignId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Note).HasMaxLength(500);
            entity.Property(e => e.Symbol).HasMaxLength(10);

            entity.HasOne(d => d.SignRegister).WithMany(p => p.TripSign)
                .HasForeignKey(d => d.SignRegisterID)
                .HasConstraintName("FK_TripSign_SignRegister");

            entity.HasOne(d => d.Trip).WithMany(p => p.TripSign)
                .HasForeignKey(d => d.TripId)
                .HasConstraintName("FK_TripSign_Trip");
        });

        modelBuilder.Entity<TripStop>(entity =>
        {
            // A trip stops at each LineStop at most once. Adding a second TripStop for the same
            // trip and line stop fails on insert.
            entity.HasIndex(e => new { e.TripId, e.LineStopId }, "UI_TripID_LineStopID").IsUnique();

            entity.Property(e => e.TripStopId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.LineStop).WithMany(p => p.TripStop)
                .HasForeignKey(d => d.LineStopId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LineStop_LineStopId");

            // Unlike the other TripStop links, this one cascades. Deleting a Platform deletes its
            // TripStop rows in the database and marks any tracked ones as deleted.
            entity.HasOne(d => d.Platform).WithMany(p => p.TripStop)
                .HasForeignKey(d => d.PlatformId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_Platform_PlatformId");

            entity.HasOne(d => d.Trip).WithMany(p => p.TripStop)
                .HasForeignKey(d => d.TripId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TripStop_Trip");
        });

        modelBuilder.Entity<TripStopSign>(entity =>
        {
            entity.Property(e => e.TripStopSignId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Note).HasMaxLength(255);
            entity.Property(e => e.Symbol).HasMaxLength(100);

            entity.HasOne(d => d.TripStop).WithMany(p => p.TripStopSign)
                .HasForeignKey(d => d.TripStopId)
                .HasConstraintName("FK_TripStopSign_TripStop");
        });

        modelBuilder.Entity<TripValidity>(entity =>
        {
            // Only one validity row per trip and date is allowed. Adding the same ValidDate twice
            // for a trip fails on this unique index.
            entity.HasIndex(e => new { e.TripId, e.ValidDate }, "IX_TripValidity_TripId").IsUnique();

            entity.Property(e => e.TripValidityId).HasDefaultValueSql("(newid())");

            entity.HasOne(d => d.Trip).WithMany(p => p.TripValidity)
                .HasForeignKey(d => d.TripId)
                .HasConstraintName("FK_TripValidity_Trip");
        });

        modelBuilder.Entity<UserParameter>(entity =>
        {
            // UserId and ParameterId form the key, so each user has at most one row per parameter.
            entity.HasKey(e => new { e.UserId, e.ParameterId });

            entity.HasOne(d => d.Parameter).WithMany(p => p.UserParameter)
                .HasForeignKey(d => d.ParameterId)
                .HasConstraintName("FK_UserParameter_Parameter");
        });

        modelBuilder.Entity<ValidityTime>(entity =>
        {
            entity.HasKey(e => e.ValidityTimeId).HasName("PK__Validity__8D3279F209186AEC");

            entity.Property(e => e.ValidityTimeId).ValueGeneratedNever();

            entity.HasOne(d => d.TariffArea).WithMany(p => p.ValidityTime)
                .HasForeignKey(d => d.TariffAreaId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ValidityT__Tarif__538D5813");
        });

        modelBuilder.Entity<Zone>(entity =>
        {
            entity.Property(e => e.ZoneId).HasDefaultValueSql("(newid())");
            entity.Property(e => e.Name).HasMaxLength(200);

            // A zone belongs to an Agency through ClientSetNull and to a Network under the
            // convention rule.
            entity.HasOne(d => d.Agency).WithMany(p => p.Zone)
                .HasForeignKey(d => d.AgencyId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Zone_Agency");

            entity.HasOne(d => d.Network).WithMany(p => p.Zone)
                .HasForeignKey(d => d.NetworkId)
                .HasConstraintName("FK_Zone_Network");
        });

        // ZoneRoute references Zone twice and SubZone twice. Each pair is split into From and To
        // navigations with separate inverse collections, and the route also points to a PriceList
        // and a TariffData.
        modelBuilder.Entity<ZoneRoute>(entity =>
        {
            entity.HasKey(e => e.ZoneRouteId).HasName("PK__ZoneRout__35E4E629F9BAABE5");

            entity.Property(e => e.ZoneRouteId).ValueGeneratedNever();
            entity.Property(e => e.Name).HasMaxLength(200);
            // ZoneList is free text capped at 160 characters, and its format is not enforced here.
            // ZoneRouteZone separately stores the zones of a route as individual rows.
            entity.Property(e => e.ZoneList).HasMaxLength(160);

            entity.HasOne(d => d.PriceList).WithMany(p => p.ZoneRoute)
                .HasForeignKey(d => d.PriceListId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__Price__6A70BD6B");

            entity.HasOne(d => d.SubZoneFromNavigation).WithMany(p => p.ZoneRouteSubZoneFromNavigation)
                .HasForeignKey(d => d.SubZoneFromId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__SubZo__6D4D2A16");

            entity.HasOne(d => d.SubZoneToNavigation).WithMany(p => p.ZoneRouteSubZoneToNavigation)
                .HasForeignKey(d => d.SubZoneToId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__SubZo__6E414E4F");

            entity.HasOne(d => d.TariffData).WithMany(p => p.ZoneRoute)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__Tarif__697C9932");

            entity.HasOne(d => d.ZoneFromNavigation).WithMany(p => p.ZoneRouteZoneFromNavigation)
                .HasForeignKey(d => d.ZoneFromId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__ZoneF__6C5905DD");

            entity.HasOne(d => d.ZoneToNavigation).WithMany(p => p.ZoneRouteZoneToNavigation)
                .HasForeignKey(d => d.ZoneToId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__ZoneT__6B64E1A4");
        });

        modelBuilder.Entity<ZoneRouteZone>(entity =>
        {
            entity.HasKey(e => e.ZoneRouteZoneId).HasName("PK__ZoneRout__2F7BDACD6404059B");

            entity.Property(e => e.ZoneRouteZoneId).ValueGeneratedNever();

            // Each row pairs one ZoneRoute with one Zone under its own caller-supplied key. No
            // index in this model rejects storing the same pair twice.
            entity.HasOne(d => d.Zone).WithMany(p => p.ZoneRouteZone)
                .HasForeignKey(d => d.ZoneId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__ZoneI__015422C3");

            entity.HasOne(d => d.ZoneRoute).WithMany(p => p.ZoneRouteZone)
                .HasForeignKey(d => d.ZoneRouteId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneRoute__ZoneR__005FFE8A");
        });

        modelBuilder.Entity<ZoneUnitCount>(entity =>
        {
            entity.HasKey(e => e.ZoneUnitCountId).HasName("PK__ZoneUnit__33CCABA687632863");

            entity.Property(e => e.ZoneUnitCountId).ValueGeneratedNever();

            entity.HasOne(d => d.TariffData).WithMany(p => p.ZoneUnitCount)
                .HasForeignKey(d => d.TariffDataId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneUnitC__Tarif__711DBAFA");

            // The From and To zones use separate inverse collections on Zone so that EF keeps the
            // two relationships apart.
            entity.HasOne(d => d.ZoneFromNavigation).WithMany(p => p.ZoneUnitCountZoneFromNavigation)
                .HasForeignKey(d => d.ZoneFromId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneUnitC__ZoneF__7211DF33");

            entity.HasOne(d => d.ZoneToNavigation).WithMany(p => p.ZoneUnitCountZoneToNavigation)
                .HasForeignKey(d => d.ZoneToId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__ZoneUnitC__ZoneT__7306036C");
        });

        modelBuilder.Entity<tpl_Stop>(entity =>
        {
            // Keyed by SearchID and DBID together, so the same DBID may appear under different
            // SearchID values.
            entity.HasKey(e => new { e.SearchID, e.DBID });

            entity.Property(e => e.Extension).HasMaxLength(50);
            entity.Property(e => e.FullName).HasMaxLength(250);
            entity.Property(e => e.Name1).HasMaxLength(100);
            entity.Property(e => e.Name2).HasMaxLength(100);
            entity.Property(e => e.Name3).HasMaxLength(100);
            entity.Property(e => e.Region).HasMaxLength(50);
            entity.Property(e => e.State).HasMaxLength(40);
            entity.Property(e => e.SubRegion).HasMaxLength(50);
        });

        modelBuilder.Entity<tpl_TripStop>(entity =>
        {
            // Keyed by TripId and StopOrder, so each trip has one row per position, and StopId
            // links each position to a Stop.
            entity.HasKey(e => new { e.TripId, e.StopOrder });

            entity.HasOne(d => d.Stop).WithMany(p => p.tpl_TripStop)
                .HasForeignKey(d => d.StopId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Stop_StopId");
        });

        modelBuilder.Entity<view_Line>(entity =>
        {
            // Keyless and mapped with ToView, so EF only reads from the view. Results are not
            // tracked, SaveChanges cannot write them, and schema creation leaves the view
            // untouched. The four other view_ blocks work the same way.
            entity
                .HasNoKey()
                .ToView("view_Line");
        });

        modelBuilder.Entity<view_Platform>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("view_Platform");
        });

        modelBuilder.Entity<view_Poi>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("view_Poi");

            // These lengths repeat those set on Poi, so query parameters compared against these
            // view columns get the same sizes.
            entity.Property(e => e.Address).HasMaxLength(300);
            entity.Property(e => e.Phone).HasMaxLength(50);
            entity.Property(e => e.Web).HasMaxLength(300);
        });

        modelBuilder.Entity<view_Stop>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("view_Stop");
        });

        modelBuilder.Entity<view_StopPlatform>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("view_StopPlatform");

            // Name and the external keys match TransportPoint's lengths (255 and 50), and Number
            // matches Platform's 10, so query parameters against the view get matching sizes.
            entity.Property(e => e.Expr3).HasMaxLength(255);
            entity.Property(e => e.Name).HasMaxLength(255);
            entity.Property(e => e.Number).HasMaxLength(10);
            entity.Property(e => e.PlatformExternalKey).HasMaxLength(50);
            entity.Property(e => e.StopExternalKey).HasMaxLength(50);
        });
    }
}
