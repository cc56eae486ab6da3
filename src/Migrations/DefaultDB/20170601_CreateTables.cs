/*
 * Creates the seven tables whose columns the Units, Type, ExchangeRate, Company, Shipment,
 * CustomerDefine and Parts grids show: UN, TYPE, CUR, ORG, SHIP, HPREF and PN. Each table gets an
 * auto-incrementing Int32 primary key. The only columns holding another table's id are PN's PNUNID
 * and PNTypeID, which the Parts list joins to UN and TYPE, and no foreign key is declared for
 * them. The class derives from AutoReversingMigration, so FluentMigrator builds the rollback
 * itself by deleting these tables, and Up must stay limited to expressions it can reverse, such as
 * Create.Table. The runner records 20170601 in its VersionInfo table and runs migrations in order
 * of that number.
 */
using FluentMigrator;

namespace ZaldaRel.Migrations.DefaultDB
{
    [Migration(20170601)]
    public class CreateTables20170601 : AutoReversingMigration
    {
        public override void Up()
        {
            // UNUseUnits and UNPurchUnits are NOT NULL strings of up to 20 characters. The
            // services also refuse an empty UNUseUnits, with a Required error naming "Use Unit".
            Create.Table("UN")
                .WithColumn("Unid").AsInt32().Identity().PrimaryKey()
                .WithColumn("UNUseUnits").AsString(20).NotNullable()
                .WithColumn("UNPurchUnits").AsString(20).NotNullable()
                .WithColumn("UNConvUnits").AsFloat().NotNullable();

            Create.Table("TYPE")
                .WithColumn("TYPEID").AsInt32().Identity().PrimaryKey()
                .WithColumn("TYPEType").AsString(50).NotNullable();

            Create.Table("CUR")
                .WithColumn("Curid").AsInt32().Identity().PrimaryKey()
                .WithColumn("CURCurrencyName").AsString(50).Nullable()
                .WithColumn("CURExchangeRate").AsDouble().Nullable()
                .WithColumn("CURCurrencyChar").AsString(4).Nullable()
                .WithColumn("CURFormat").AsString(35).Nullable()
                .WithColumn("CURFormatExt").AsString(35).Nullable();

            // ORGPOUseShpgAddr and ORGRFQUseShpgAddr are NOT NULL and get no default here, so
            // every insert has to carry both.
            Create.Table("ORG")
                .WithColumn("Orgid").AsInt32().Identity().PrimaryKey()
                .WithColumn("ORGKey").AsString(20).Nullable()
                .WithColumn("ORGName").AsString(50).Nullable()
                .WithColumn("ORGAddress").AsString(255).Nullable()
                .WithColumn("ORGPhone").AsString(20).Nullable()
                .WithColumn("ORGFaax").AsString(20).Nullable()
                .WithColumn("ORGPOUseShpgAddr").AsBoolean().NotNullable()
                .WithColumn("ORGRFQUseShpgAddr").AsBoolean().NotNullable()
                .WithColumn("ORGListOrder").AsInt16().Nullable();

            Create.Table("SHIP")
                .WithColumn("Shipid").AsInt32().Identity().PrimaryKey()
                .WithColumn("SHIPMethod").AsString(50).Nullable();

            // The four GPREFBool columns are NOT NULL and get no default here, so an insert needs
            // all four. The columns keep the GPREF prefix although the table is HPREF, and code
            // refers to them by those column names, such as GprefKey.
            Create.Table("HPREF")
                .WithColumn("GPREFID").AsInt32().Identity().PrimaryKey()
                .WithColumn("GPREFKey").AsString(50).NotNullable()
                .WithColumn("GPREFText1").AsString(50).Nullable()
                .WithColumn("GPREFText2").AsString(50).Nullable()
                .WithColumn("GPREFText3").AsString(50).Nullable()
                .WithColumn("GPREFText4").AsString(50).Nullable()
                .WithColumn("GPREFText5").AsString(50).Nullable()
                .WithColumn("GPREFBool1").AsBoolean().NotNullable()
                .WithColumn("GPREFBool2").AsBoolean().NotNullable()
                .WithColumn("GPREFBool3").AsBoolean().NotNullable()
                .WithColumn("GPREFBool4").AsBoolean().NotNullable()
                .WithColumn("GPREFInt1").AsInt16().Nullable()
                .WithColumn("GPREFText6").AsString(50).Nullable()
                .WithColumn("GPREFText7").AsString(50).Nullable()
                .WithColumn("GPREFText8").AsString(50).Nullable()
                .WithColumn("GPREFText9").AsString(50).Nullable()
                .WithColumn("GPREFText10").AsString(50).Nullable();

            // PNPartNumber is the one required text column, at 50 characters, which the Parts form
            // reports as required with maxLength 50. PNNotes and PnGalleryImages take int.MaxValue
            // as their length, so they are not held to a set size. PnGalleryImages holds a JSON
            // array of kept files, while PnPrimaryImage holds a single path.
            Create.Table("PN")
                .WithColumn("PNID").AsInt32().Identity().PrimaryKey()
                .WithColumn("PNPartNumber").AsString(50).NotNullable()
                .WithColumn("PNTitle").AsString(255).Nullable()
                .WithColumn("PNDetail").AsString(255).Nullable()
                .WithColumn("PNUNID").AsInt32().Nullable()
                .WithColumn("PNTypeID").AsInt32().Nullable()
                .WithColumn("PNCurrentCost").AsDouble().Nullable()
                .WithColumn("PNQty").AsFloat().Nullable()
                .WithColumn("PNMinStockQty").AsFloat().Nullable()
                .WithColumn("PNRevision").AsString(10).Nullable()
                .WithColumn("PNStatus").AsString(1).Nullable()
                .WithColumn("PNReqBy").AsString(10).Nullable()
                .WithColumn("PNNotes").AsString(int.MaxValue).Nullable()
                .WithColumn("PNUser1").AsString(100).Nullable()
                .WithColumn("PNUser2").AsString(100).Nullable()
                .WithColumn("PNUser3").AsString(100).Nullable()
                .WithColumn("PNUser4").AsString(100).Nullable()
                .WithColumn("PNUser5").AsString(100).Nullable()
                .WithColumn("PNUser6").AsString(100).Nullable()
                .WithColumn("PNUser7").AsString(100).Nullable()
                .WithColumn("PNUser8").AsString(100).Nullable()
                .WithColumn("PNDate").AsDateTime().Nullable()
                .WithColumn("PnPrimaryImage").AsString(255).Nullable()
                .WithColumn("PnGalleryImages").AsString(int.MaxValue).Nullable();
        }
    }
}
