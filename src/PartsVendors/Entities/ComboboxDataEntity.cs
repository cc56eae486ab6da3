/*
 * Maps six database tables to Serenity row classes, so the framework can build SQL, check input,
 * cache results and, for two of them, serve lookup lists. Every class follows one pattern: a
 * static RowFields instance, built once by Init, holds one field object per column, and each
 * property reads or writes its value by indexing that field object with the row. Class attributes
 * choose the connection, table, permission keys and caching, while property attributes set column
 * names, lengths, required flags and quick search columns. Each row names its key field through
 * IIdRow and its display text field through INameRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Serenity;
using Serenity.ComponentModel;
using Serenity.Data;
using Serenity.Data.Mapping;
using System.Data.SqlClient;

namespace ZaldaRel.PartsVendors.Entities
{
	#region UnitsRow
	/// <summary>
	/// Units table row; TwoLevelCached makes cached data built from this table get cleared both
	/// locally and in the distributed cache when rows change through the framework, and
	/// LookupScript publishes the rows to the client under the key given, with Unid as item id and
	/// UnUseUnits as item text.
	/// </summary>
	[ConnectionKey("Default"), TableName("[dbo].[UN]")]
	[DisplayName("Units"), InstanceName("Units")]
	[TwoLevelCached]
	[ReadPermission("PartsVenros:Units")]
	[ModifyPermission("PartsVenros:Units")]
	[LookupScript("PartsVendors.Units")]
	public sealed class UnitsRow : Row, IIdRow, IEntity, INameRow
	{
        /// <summary>
        /// Identity marks the value as generated by the database, so inserts leave it out and the
        /// new id comes back after the insert; Visible(false) hides it from generated forms and
        /// grids.
        /// </summary>
        [DisplayName("Unid"), Identity, SortOrder(1), Visible(false)]
				public Int32? Unid
		{
			get { return Fields.Unid[this]; }
			set { Fields.Unid[this] = value; }
		}
		
		/// <summary>
		/// NotNull makes a save fail when this is empty, and Size(20) caps it at 20 characters, so
		/// a 21 character entry fails length checks; QuickSearch lets the grid's search box filter
		/// on this column.
		/// </summary>
		[DisplayName("Use Unit"), Column("UNUseUnits"), Size(20), NotNull, QuickSearch]
		public String UnUseUnits
		{
			get { return Fields.UnUseUnits[this]; }
			set { Fields.UnUseUnits[this] = value; }
		}
		
		[DisplayName("Buy Unit"), Column("UNPurchUnits"), Size(20), NotNull]
		public String UnPurchUnits
		{
			get { return Fields.UnPurchUnits[this]; }
			set { Fields.UnPurchUnits[this] = value; }
		}
		
		/// <summary>
		/// The CLR type is nullable so a row can be loaded partly, but NotNull still makes a value
		/// required on save.
		/// </summary>
		[DisplayName("Convert"), Column("UNConvUnits"), NotNull]
		public Single? UnConvUnits
		{
			get { return Fields.UnConvUnits[this]; }
			set { Fields.UnConvUnits[this] = value; }
		}
		
		/// <summary>
		/// Gives the framework the key field it uses to load, update and delete a single row and to
		/// key lookup items.
		/// </summary>
		IIdField IIdRow.IdField
		{
			get { return Fields.Unid; }
		}
		
		/// <summary>
		/// The use unit text is what lookups and pickers show for a unit, so editing it changes
		/// every label that shows this unit.
		/// </summary>
		StringField INameRow.NameField
		{
			get { return Fields.UnUseUnits; }
		}
		
		/// <summary>
		/// Built once when the class is first used, before any constructor runs; Init fills each
		/// public field of RowFields with a field object matched to the property of the same name,
		/// which the getters and setters below depend on.
		/// </summary>
		public static readonly RowFields Fields = new RowFields().Init();
		
		/// <summary>
		/// Passing the shared Fields ties this instance to the same field set that every property
		/// indexes into.
		/// </summary>
		public UnitsRow()
			: base(Fields)
		{
		}
		
		/// <summary>
		/// Field names here must match the property names above, since Init pairs them by name.
		/// </summary>
		public class RowFields : RowFieldsBase
		{
			public Int32Field Unid;
			public StringField UnUseUnits;
			public StringField UnPurchUnits;
			public SingleField UnConvUnits;
			public RowFields()
				: base()
			{
                // Local text keys for field titles are formed from this prefix plus the field
                // name.
                LocalTextPrefix = "PartsVendors.Units";
			}
		}
	}
	#endregion
	#region TypeRow
	/// <summary>
	/// Type table row, cached and published as a lookup like the units row, with the id read from
	/// TYPEID and the display text from TYPEType.
	/// </summary>
	[ConnectionKey("Default"), TableName("[dbo].[TYPE]")]
	[DisplayName("Type"), InstanceName("Type")]
	[TwoLevelCached]
	[ReadPermission("PartsVendors:Type")]
	[ModifyPermission("PartsVendors:Type")]
	[LookupScript("PartsVendors.Type")]
	public sealed class TypeRow : Row, IIdRow, IEntity, INameRow
	{
		[DisplayName("Typeid"), Column("TYPEID"), Identity, SortOrder(1), Visible(false)]
		public Int32? Typeid
		{
			get { return Fields.Typeid[this]; }
			set { Fields.Typeid[this] = value; }
		}
		
		/// <summary>
		/// Up to 50 characters, required, and searchable from the quick search box; it is also the
		/// lookup text for the row.
		/// </summary>
		[DisplayName("Type"), Column("TYPEType"), Size(50), NotNull, QuickSearch]
		public String TypeType
		{
			get { return Fields.TypeType[this]; }
			set { Fields.TypeType[this] = value; }
		}
		
		IIdField IIdRow.IdField
		{
			get { return Fields.Typeid; }
		}
		
		StringField INameRow.NameField
		{
			get { return Fields.TypeType; }
		}
		
		/// <summary>
		/// Same one time field set built by Init that every property of this class indexes into.
		/// </summary>
		public static readonly RowFields Fields = new RowFields().Init();
		
		public TypeRow()
			: base(Fields)
		{
		}
		
		public class RowFields : RowFieldsBase
		{
			public Int32Field Typeid;
			public StringField TypeType;
			public RowFields()
				: base()
			{
				LocalTextPrefix = "PartsVendors.Type";
			}
		}
	}
	#endregion
	#region ExchangeRateRow
	/// <summary>
	/// Currency table row; it has no LookupScript, so it is not published as a lookup, but its
	/// cached data is still cleared in both cache levels when rows change.
	/// </summary>
	[ConnectionKey("Default"), TableName("[dbo].[CUR]")]
	[DisplayName("Exchange Rate"), InstanceName("Exchange Rate")]
	[TwoLevelCached]
	[ReadPermission("PartsVenros:ExchangeRate")]
	[ModifyPermission("PartsVenros:ExchangeRate")]
	public sealed class ExchangeRateRow : Row, IIdRow, IEntity, INameRow
	{
        [DisplayName("Curid"), SortOrder(1), Identity, Visible(false)]
				public Int32? Curid
		{
			get { return Fields.Curid[this]; }
			set { Fields.Curid[this] = value; }
		}
		
		/// <summary>
		/// No NotNull here, so a currency may be saved without a name, and then its display text
		/// through INameRow is empty.
		/// </summary>
		[DisplayName("Currency Name"), Column("CURCurrencyName"), Size(50), QuickSearch]
		public String CurCurrencyName
		{
			get { return Fields.CurCurrencyName[this]; }
			set { Fields.CurCurrencyName[this] = value; }
		}
		
		/// <summary>
		/// Stored as a nullable double with no required check, so code reading it must handle a
		/// missing rate.
		/// </summary>
		[DisplayName("Exchange Rate"), Column("CURExchangeRate")]
		public Double? CurExchangeRate
		{
			get { return Fields.CurExchangeRate[this]; }
			set { Fields.CurExchangeRate[this] = value; }
		}
		
		/// <summary>
		/// Size(4) limits the symbol text to four characters.
		/// </summary>
		[DisplayName("Currency Char"), Column("CURCurrencyChar"), Size(4)]
		public String CurCurrencyChar
		{
			get { return Fields.CurCurrencyChar[this]; }
			set { Fields.CurCurrencyChar[this] = value; }
		}
		
		[DisplayName("Format"), Column("CURFormat"), Size(35)]
		public String CurFormat
		{
			get { return Fields.CurFormat[this]; }
			set { Fields.CurFormat[this] = value; }
		}
		
		[DisplayName("Format Ext"), Column("CURFormatExt"), Size(35)]
		public String CurFormatExt
		{
			get { return Fields.CurFormatExt[this]; }
			set { Fields.CurFormatExt[this] = value; }
		}
		
		IIdField IIdRow.IdField
		{
			get { return Fields.Curid; }
		}
		
		/// <summary>
		/// The currency name is the display text for this row.
		/// </summary>
		StringField INameRow.NameField
		{
			get { return Fields.CurCurrencyName; }
		}
		
		public static readonly RowFields Fields = new RowFields().Init();
		
		public ExchangeRateRow()
			: base(Fields)
		{
		}
		
		public class RowFields : RowFieldsBase
		{
			public Int32Field Curid;
			public StringField CurCurrencyName;
			public DoubleField CurExchangeRate;
			public StringField CurCurrencyChar;
			public StringField CurFormat;
			public StringField CurFormatExt;
			public RowFields()
				: base()
			{
                LocalTextPrefix = "PartsVendors.ExchangeRate";
			}
		}
	}
	#endregion
	#region CompanyRow
	/// <summary>
	/// Company table row, cached in two levels and guarded by one permission key for both reading
	/// and changing.
	/// </summary>
	[ConnectionKey("Default"), TableName("[dbo].[ORG]")]
	[DisplayName("Company"), InstanceName("Company")]
	[TwoLevelCached]
	[ReadPermission("PartsVenros:Company")]
	[ModifyPermission("PartsVenros:Company")]
	public sealed class CompanyRow : Row, IIdRow, IEntity, INameRow
	{
        [DisplayName("Orgid"), Identity, SortOrder(1), Visible(false)]
				public Int32? Orgid
		{
			get { return Fields.Orgid[this]; }
			set { Fields.Orgid[this] = value; }
		}
		
		/// <summary>
		/// The key, not the full name, is both the quick search column and the display text, so
		/// pickers show this short key.
		/// </summary>
		[DisplayName("Org Key"), Column("ORGKey"), Size(20), QuickSearch]
		public String OrgKey
		{
			get { return Fields.OrgKey[this]; }
			set { Fields.OrgKey[this] = value; }
		}
		
		[DisplayName("Org Name"), Column("ORGName"), Size(50)]
		public String OrgName
		{
			get { return Fields.OrgName[this]; }
			set { Fields.OrgName[this] = value; }
		}
		
		[DisplayName("Org Address"), Column("ORGAddress"), Size(255)]
		public String OrgAddress
		{
			get { return Fields.OrgAddress[this]; }
			set { Fields.OrgAddress[this] = value; }
		}
		
		[DisplayName("Org Phone"), Column("ORGPhone"), Size(20)]
		public String OrgPhone
		{
			get { return Fields.OrgPhone[this]; }
			set { Fields.OrgPhone[this] = value; }
		}
		
		[DisplayName("Org Faax"), Column("ORGFaax"), Size(20)]
		public String OrgFaax
		{
			get { return Fields.OrgFaax[this]; }
			set { Fields.OrgFaax[this] = value; }
		}
		
		/// <summary>
		/// Two required flags; since the property is nullable, a row must carry true or false here
		/// before it can be saved.
		/// </summary>
		[DisplayName("Orgpo Use Shpg Addr"), Column("ORGPOUseShpgAddr"), NotNull]
		public Boolean? OrgpoUseShpgAddr
		{
			get { return Fields.OrgpoUseShpgAddr[this]; }
			set { Fields.OrgpoUseShpgAddr[this] = value; }
		}
		
		[DisplayName("Orgrfq Use Shpg Addr"), Column("ORGRFQUseShpgAddr"), NotNull]
		public Boolean? OrgrfqUseShpgAddr
		{
			get { return Fields.OrgrfqUseShpgAddr[this]; }
			set { Fields.OrgrfqUseShpgAddr[this] = value; }
		}
		
		/// <summary>
		/// Int16 holds values from -32768 to 32767, so a larger list order does not fit this
		/// column's type.
		/// </summary>
		[DisplayName("Org List Order"), Column("ORGListOrder")]
		public Int16? OrgListOrder
		{
			get { return Fields.OrgListOrder[this]; }
			set { Fields.OrgListOrder[this] = value; }
		}
		
		IIdField IIdRow.IdField
		{
			get { return Fields.Orgid; }
		}
		
		/// <summary>
		/// The key field supplies the display text here, not the name field.
		/// </summary>
		StringField INameRow.NameField
		{
			get { return Fields.OrgKey; }
		}
		
		public static readonly RowFields Fields = new RowFields().Init();
		
		public CompanyRow()
			: base(Fields)
		{
		}
		
		/// <summary>
		/// One field per mapped column, nine in all, each paired by name with the property above.
		/// </summary>
		public class RowFields : RowFieldsBase
		{
			public Int32Field Orgid;
			public StringField OrgKey;
			public StringField OrgName;
			public StringField OrgAddress;
			public StringField OrgPhone;
			public StringField OrgFaax;
			public BooleanField OrgpoUseShpgAddr;
			public BooleanField OrgrfqUseShpgAddr;
			public Int16Field OrgListOrder;
			public RowFields()
				: base()
			{
                LocalTextPrefix = "PartsVendors.Company";
			}
		}
	}
	#endregion
	#region ShipmentRow
	/// <summary>
	/// Shipment method table row with just an id and a method name, cached in two levels with no
	/// lookup script.
	/// </summary>
	[ConnectionKey("Default"), TableName("[dbo].[SHIP]")]
	[DisplayName("Shipment"), InstanceName("Shipment")]
	[TwoLevelCached]
	[ReadPermission("PartsVenros:Shipment")]
	[ModifyPermission("PartsVenros:Shipment")]
	public sealed class ShipmentRow : Row, IIdRow, IEntity, INameRow
	{
        [DisplayName("Shipid"), Identity, SortOrder(1), Visible(false)]
				public Int32? Shipid
		{
			get { return Fields.Shipid[this]; }
			set { Fields.Shipid[this] = value; }
		}
		
		/// <summary>
		/// The method text is both the quick search column and the display text, up to 50
		/// characters.
		/// </summary>
		[DisplayName("Ship Method"), Column("SHIPMethod"), Size(50), QuickSearch]
		public String ShipMethod
		{
			get { return Fields.ShipMethod[this]; }
			set { Fields.ShipMethod[this] = value; }
		}
		
		IIdField IIdRow.IdField
		{
			get { return Fields.Shipid; }
		}
		
		StringField INameRow.NameField
		{
			get { return Fields.ShipMethod; }
		}
		
		public static readonly RowFields Fields = new RowFields().Init();
		
		public ShipmentRow()
			: base(Fields)
		{
		}
		
		public class RowFields : RowFieldsBase
		{
			public Int32Field Shipid;
			public StringField ShipMethod;
			public RowFields()
				: base()
			{
                LocalTextPrefix = "PartsVendors.Shipment";
			}
		}
	}
	#endregion
    #region CustomerDefine
    /// <summary>
    /// Row over the HPREF table holding a required key plus ten text slots, four flags and one
    /// small integer, with the same permission key for reading and changing.
    /// </summary>
    [ConnectionKey("Default"), TableName("[dbo].[HPREF]")]
    [DisplayName("Customer Define"), InstanceName("Customer Define")]
    [TwoLevelCached]
    [ReadPermission("PartsVendors:CustomerDefine")]
    [ModifyPermission("PartsVendors:CustomerDefine")]
    public sealed class CustomerDefineRow : Row, IIdRow, IEntity, INameRow
    {
        [DisplayName("Gprefid"), Column("GPREFID"), SortOrder(1), Visible(false), Identity]
        public Int32? Gprefid
        {
            get { return Fields.Gprefid[this]; }
            set { Fields.Gprefid[this] = value; }
        }

        /// <summary>
        /// Required and searchable; it also serves as the display text, so each row is shown by its
        /// key.
        /// </summary>
        [DisplayName("Gpref Key"), Column("GPREFKey"), Size(50), NotNull, QuickSearch]
        public String GprefKey
        {
            get { return Fields.GprefKey[this]; }
            set { Fields.GprefKey[this] = value; }
        }

        [DisplayName("Gpref Text1"), Column("GPREFText1"), Size(50)]
        public String GprefText1
        {
            get { return Fields.GprefText1[this]; }
            set { Fields.GprefText1[this] = value; }
        }

        [DisplayName("Gpref Text2"), Column("GPREFText2"), Size(50)]
        public String GprefText2
        {
            get { return Fields.GprefText2[this]; }
            set { Fields.GprefText2[this] = value; }
        }

        [DisplayName("Gpref Text3"), Column("GPREFText3"), Size(50)]
        public String GprefText3
        {
            get { return Fields.GprefText3[this]; }
            set { Fields.GprefText3[this] = value; }
        }

        [DisplayName("Gpref Text4"), Column("GPREFText4"), Size(50)]
        public String GprefText4
        {
            get { return Fields.GprefText4[this]; }
            set { Fields.GprefText4[this] = value; }
        }

        [DisplayName("Gpref Text5"), Column("GPREFText5"), Size(50)]
        public String GprefText5
        {
            get { return Fields.GprefText5[this]; }
            set { Fields.GprefText5[this] = value; }
        }

        /// <summary>
        /// The four flag columns are all required, so a new row must set each of them before
        /// saving.
        /// </summary>
        [DisplayName("Gpref Bool1"), Column("GPREFBool1"), NotNull]
        public Boolean? GprefBool1
        {
            get { return Fields.GprefBool1[this]; }
            set { Fields.GprefBool1[this] = value; }
        }

        [DisplayName("Gpref Bool2"), Column("GPREFBool2"), NotNull]
        public Boolean? GprefBool2
        {
            get { return Fields.GprefBool2[this]; }
            set { Fields.GprefBool2[this] = value; }
        }

        [DisplayName("Gpref Bool3"), Column("GPREFBool3"), NotNull]
        public Boolean? GprefBool3
        {
            get { return Fields.GprefBool3[this]; }
            set { Fields.GprefBool3[this] = value; }
        }

        [DisplayName("Gpref Bool4"), Column("GPREFBool4"), NotNull]
        public Boolean? GprefBool4
        {
            get { return Fields.GprefBool4[this]; }
            set { Fields.GprefBool4[this] = value; }
        }

        /// <summary>
        /// Optional small integer, limited to the Int16 range of -32768 to 32767.
        /// </summary>
        [DisplayName("Gpref Int1"), Column("GPREFInt1")]
        public Int16? GprefInt1
        {
            get { return Fields.GprefInt1[this]; }
            set { Fields.GprefInt1[this] = value; }
        }

        /// <summary>
        /// Text slots six through ten follow the flags and the integer, each optional and up to 50
        /// characters.
        /// </summary>
        [DisplayName("Gpref Text6"), Column("GPREFText6"), Size(50)]
        public String GprefText6
        {
            get { return Fields.GprefText6[this]; }
            set { Fields.GprefText6[this] = value; }
        }

        [DisplayName("Gpref Text7"), Column("GPREFText7"), Size(50)]
        public String GprefText7
        {
            get { return Fields.GprefText7[this]; }
            set { Fields.GprefText7[this] = value; }
        }

        [DisplayName("Gpref Text8"), Column("GPREFText8"), Size(50)]
        public String GprefText8
        {
            get { return Fields.GprefText8[this]; }
            set { Fields.GprefText8[this] = value; }
        }

        [DisplayName("Gpref Text9"), Column("GPREFText9"), Size(50)]
        public String GprefText9
        {
            get { return Fields.GprefText9[this]; }
            set { Fields.GprefText9[this] = value; }
        }

        [DisplayName("Gpref Text10"), Column("GPREFText10"), Size(50)]
        public String GprefText10
        {
            get { return Fields.GprefText10[this]; }
            set { Fields.GprefText10[this] = value; }
        }

        IIdField IIdRow.IdField
        {
            get { return Fields.Gprefid; }
        }

        /// <summary>
        /// The key column gives each row its display text.
        /// </summary>
        StringField INameRow.NameField
        {
            get { return Fields.GprefKey; }
        }

        /// <summary>
        /// Built once and shared by all instances; every property of this row indexes into these
        /// field objects.
        /// </summary>
        public static readonly RowFields Fields = new RowFields().Init();

        public CustomerDefineRow()
            : base(Fields)
        {
        }

        /// <summary>
        /// Seventeen fields, one per mapped column, paired by name with the properties above.
        /// </summary>
        public class RowFields : RowFieldsBase
        {
            public Int32Field Gprefid;
            public StringField GprefKey;
            public StringField GprefText1;
            public StringField GprefText2;
            public StringField GprefText3;
            public StringField GprefText4;
            public StringField GprefText5;
            public BooleanField GprefBool1;
            public BooleanField GprefBool2;
            public BooleanField GprefBool3;
            public BooleanField GprefBool4;
            public Int16Field GprefInt1;
            public StringField GprefText6;
            public StringField GprefText7;
            public StringField GprefText8;
            public StringField GprefText9;
            public StringField GprefText10;
            public RowFields()
                : base()
            {
                LocalTextPrefix = "PartsVendors.CustomerDefine";
            }
        }
    }
    #endregion
}
