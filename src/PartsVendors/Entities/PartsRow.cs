/*
 * Maps the PN table into a Serenity row for parts. Each property reads and writes its value
 * through the matching field object in the shared static Fields set, which Serenity pairs with the
 * properties by name. The foreign keys to UN and TYPE are left-joined under aliases, and the
 * columns of those joins feed expression fields, so a loaded part carries its unit and type text
 * without a second query. The two interfaces give lookups the part's id and part number, while the
 * caching and permission attributes govern how requests load and save these rows.
 */
using Serenity;
using Serenity.ComponentModel;
using Serenity.Data;
using Serenity.Data.Mapping;
using System;
using System.ComponentModel;

namespace ZaldaRel.PartsVendors.Entities
{
    /// <summary>
    /// Read and modify use the same permission key, so one grant allows both viewing and editing
    /// parts.
    /// </summary>
    [ConnectionKey("Default"), TableName("[dbo].[PN]")]
    [DisplayName("Parts"), InstanceName("Parts")]
    [TwoLevelCached]
    [ReadPermission("PartsVendors:Parts")]
    [ModifyPermission("PartsVendors:Parts")]
    public sealed class PartsRow : Row, IIdRow, INameRow
    {
        /// <summary>
        /// Identity column: the database assigns it on insert, and IIdRow.IdField below makes it
        /// the row's key.
        /// </summary>
        [DisplayName("Pnid"), Identity, Column("PNID"), SortOrder(1)]
        public Int32? Pnid
        {
            get { return Fields.Pnid[this]; }
            set { Fields.Pnid[this] = value; }
        }

        /// <summary>
        /// Required and at most 50 characters; it is also the row's name field, so lookups show the
        /// part number rather than the title.
        /// </summary>
        [DisplayName("P/N"), Size(50), NotNull, Column("PNPartNumber")]
        public String PnPartNumber
        {
            get { return Fields.PnPartNumber[this]; }
            set { Fields.PnPartNumber[this] = value; }
        }

        [DisplayName("Title"), Size(255), Column("PNTitle")]
        public String PnTitle
        {
            get { return Fields.PnTitle[this]; }
            set { Fields.PnTitle[this] = value; }
        }

        [DisplayName("Detail"), Size(255), Column("PNDetail")]
        public String PnDetail
        {
            get { return Fields.PnDetail[this]; }
            set { Fields.PnDetail[this] = value; }
        }

        /// <summary>
        /// The left join under alias jPnunid keeps parts whose unit id is null or has no match in
        /// UN; the unit expression fields are then null. The lookup editor lets a user add a unit
        /// from inside the part form, and TextualField names the text field shown in place of the
        /// raw id.
        /// </summary>
        [DisplayName("Units"), Column("PNUNID"), DefaultValue(29)]
        [ForeignKey("[dbo].[UN]", "UNID"), LeftJoin("jPnunid"), TextualField("PnunidUnUseUnits")]
        [LookupEditor(typeof(UnitsRow), InplaceAdd = true)]
        public Int32? Pnunid
        {
            get { return Fields.Pnunid[this]; }
            set { Fields.Pnunid[this] = value; }
        }

        /// <summary>
        /// Computed from the jPnunid join rather than stored in PN, so it has a value only when
        /// Pnunid matches a UN row.
        /// </summary>
        [DisplayName("Units"), Expression("jPnunid.[UNUseUnits]")]
        public String PnunidUnUseUnits
        {
            get { return Fields.PnunidUnUseUnits[this]; }
            set { Fields.PnunidUnUseUnits[this] = value; }
        }

        /// <summary>
        /// Comes from the same UN join as the field above, so all three unit values go null
        /// together when no unit matches.
        /// </summary>
        [DisplayName("PUnit"), Expression("jPnunid.[UNPurchUnits]")]
        public String PnUNPurchUnits
        {
            get { return Fields.PnUNPurchUnits[this]; }
            set { Fields.PnUNPurchUnits[this] = value; }
        }

        [DisplayName("Convert"), Expression("jPnunid.[UNConvUnits]")]
        public Single? PnUNConvUnits
        {
            get { return Fields.PnUNConvUnits[this]; }
            set { Fields.PnUNConvUnits[this] = value; }
        }

        /// <summary>
        /// Same pattern as Pnunid, but against TYPE under the alias jPnType and with its own
        /// default id.
        /// </summary>
        [DisplayName("Type"), Column("PNTypeID"), DefaultValue(4)]
        [ForeignKey("[dbo].[TYPE]", "TYPEID"), LeftJoin("jPnType"), TextualField("PnTypeTypeType")]
        [LookupEditor(typeof(TypeRow), InplaceAdd = true)]
        public Int32? PnTypeId
        {
            get { return Fields.PnTypeId[this]; }
            set { Fields.PnTypeId[this] = value; }
        }

        /// <summary>
        /// Type text from the joined TYPE row; null when PnTypeId has no match.
        /// </summary>
        [DisplayName("Type"), Expression("jPnType.[TYPEType]")]
        public String PnTypeTypeType
        {
            get { return Fields.PnTypeTypeType[this]; }
            set { Fields.PnTypeTypeType[this] = value; }
        }

        /// <summary>
        /// Cost is a double while stock and minimum stock are single-precision, so arithmetic that
        /// mixes them widens to double.
        /// </summary>
        [DisplayName("Current Cost"), Column("PNCurrentCost")]
        public Double? PnCurrentCost
        {
            get { return Fields.PnCurrentCost[this]; }
            set { Fields.PnCurrentCost[this] = value; }
        }

        [DisplayName("Stock"), Column("PNQty")]
        public Single? PnQty
        {
            get { return Fields.PnQty[this]; }
            set { Fields.PnQty[this] = value; }
        }

        [DisplayName("Min Stock Qty"), Column("PNMinStockQty")]
        public Single? PnMinStockQty
        {
            get { return Fields.PnMinStockQty[this]; }
            set { Fields.PnMinStockQty[this] = value; }
        }

        [DisplayName("Rev"), Size(10), Column("PNRevision")]
        public String PnRevision
        {
            get { return Fields.PnRevision[this]; }
            set { Fields.PnRevision[this] = value; }
        }

        /// <summary>
        /// Only one character fits, so status is stored as a single-character code.
        /// </summary>
        [DisplayName("Status"), Size(1), Column("PNStatus")]
        public String PnStatus
        {
            get { return Fields.PnStatus[this]; }
            set { Fields.PnStatus[this] = value; }
        }

        [DisplayName("By"), Size(10), Column("PNReqBy")]
        public String PnReqBy
        {
            get { return Fields.PnReqBy[this]; }
            set { Fields.PnReqBy[this] = value; }
        }

        [DisplayName("Notes"), Size(-1), Column("PNNotes")]
        public String PnNotes
        {
            get { return Fields.PnNotes[this]; }
            set { Fields.PnNotes[this] = value; }
        }

        /// <summary>
        /// The eight generic user columns share the same 100-character limit and differ only in
        /// display name; PartsForm groups them under More....
        /// </summary>
        [DisplayName("Item"), Size(100), Column("PNUser1")]
        public String PnUser1
        {
            get { return Fields.PnUser1[this]; }
            set { Fields.PnUser1[this] = value; }
        }

        [DisplayName("Quantity"), Size(100), Column("PNUser2")]
        public String PnUser2
        {
            get { return Fields.PnUser2[this]; }
            set { Fields.PnUser2[this] = value; }
        }

        [DisplayName("Reference"), Size(100), Column("PNUser3")]
        public String PnUser3
        {
            get { return Fields.PnUser3[this]; }
            set { Fields.PnUser3[this] = value; }
        }

        [DisplayName("Value"), Size(100), Column("PNUser4")]
        public String PnUser4
        {
            get { return Fields.PnUser4[this]; }
            set { Fields.PnUser4[this] = value; }
        }

        [DisplayName("Footprint"), Size(100), Column("PNUser5")]
        public String PnUser5
        {
            get { return Fields.PnUser5[this]; }
            set { Fields.PnUser5[this] = value; }
        }

        [DisplayName("Description"), Size(100), Column("PNUser6")]
        public String PnUser6
        {
            get { return Fields.PnUser6[this]; }
            set { Fields.PnUser6[this] = value; }
        }

        [DisplayName("Tolerance"), Size(100), Column("PNUser7")]
        public String PnUser7
        {
            get { return Fields.PnUser7[this]; }
            set { Fields.PnUser7[this] = value; }
        }

        [DisplayName("Part Number"), Size(100), Column("PNUser8")]
        public String PnUser8
        {
            get { return Fields.PnUser8[this]; }
            set { Fields.PnUser8[this] = value; }
        }

        [DisplayName("Date"), Column("PNDate")]
        public DateTime? PnDate
        {
            get { return Fields.PnDate[this]; }
            set { Fields.PnDate[this] = value; }
        }

        /// <summary>
        /// There is no Column attribute, so the column name comes from the property name. The
        /// editor saves the uploaded image under a name built from the Products/PrimaryImage format
        /// and stores the resulting file reference here.
        /// </summary>
        [DisplayName("Primary Image"), Size(255)]
        [ImageUploadEditor(FilenameFormat = "Products/PrimaryImage/~")]
        public String PnPrimaryImage
        {
            get { return Fields.PnPrimaryImage[this]; }
            set { Fields.PnPrimaryImage[this] = value; }
        }

        /// <summary>
        /// Holds all uploaded gallery images together in this one string value.
        /// </summary>
        [DisplayName("Gallery Images"), Size(-1)]
        [MultipleImageUploadEditor(FilenameFormat = "Products/GalleryImages/~")]
        public String PnGalleryImages
        {
            get { return Fields.PnGalleryImages[this]; }
            set { Fields.PnGalleryImages[this] = value; }
        }

        /// <summary>
        /// Maps to the column that the UpdatePN migration adds as a nullable maximum-length string;
        /// like the gallery images, several uploaded files share this single value.
        /// </summary>
        [DisplayName("Relative Files"), Size(-1)]
        [MultipleFileUploadEditor(FilenameFormat = "Products/GalleryFiles/~")]
        public String PnFileNames
        {
            get { return Fields.PnFileNames[this]; }
            set { Fields.PnFileNames[this] = value; }
        }

        /// <summary>
        /// Serenity uses this to locate a row by id, so PNID is the key for loads, updates and
        /// deletes.
        /// </summary>
        IIdField IIdRow.IdField
        {
            get { return Fields.Pnid; }
        }

        /// <summary>
        /// The name field that Serenity shows in lookups and as the row's display text.
        /// </summary>
        StringField INameRow.NameField
        {
            get { return Fields.PnPartNumber; }
        }

        /// <summary>
        /// Built once and shared by every PartsRow. Init creates the field objects declared in
        /// RowFields, which the property getters and setters then index with this row.
        /// </summary>
        public static readonly RowFields Fields = new RowFields().Init();

        /// <summary>
        /// Passing the shared Fields binds each new row to the same field definitions, while the
        /// row itself holds only the values.
        /// </summary>
        public PartsRow()
            : base(Fields)
        {
        }

        /// <summary>
        /// Holds one field object per property. Each name here must equal a property name above,
        /// because Serenity pairs them by name, and each field type must match its property type,
        /// for example Int32Field for Int32? and SingleField for Single?.
        /// </summary>
        public class RowFields : RowFieldsBase
        {
            public Int32Field Pnid;
            public Int32Field Pnunid;
            public Int32Field PnTypeId;
            public StringField PnPartNumber;
            public StringField PnTitle;
            public StringField PnDetail;
            public StringField PnTypeTypeType;
            public DoubleField PnCurrentCost;
            public StringField PnunidUnUseUnits;
            public StringField PnUNPurchUnits;
            public SingleField PnUNConvUnits;
            public SingleField PnQty;
            public SingleField PnMinStockQty;
            public StringField PnRevision;
            public StringField PnStatus;
            public StringField PnReqBy;
            public StringField PnNotes;
            public StringField PnUser1;
            public StringField PnUser2;
            public StringField PnUser3;
            public StringField PnUser4;
            public StringField PnUser5;
            public StringField PnUser6;
            public StringField PnUser7;
            public StringField PnUser8;
            public DateTimeField PnDate;
            public StringField PnPrimaryImage;
            public StringField PnGalleryImages;
            public StringField PnFileNames;

            public RowFields()
                : base()
            {
                // Prefix for the localized text keys of this row's fields, so each title is looked
                // up as PartsVendors.Parts followed by the field name.
                LocalTextPrefix = "PartsVendors.Parts";
            }
        }
    }
}
