/*
 * Lists the CustomerDefine grid's columns, matched by name to CustomerDefineRow's fields for
 * titles and types; GprefKey is the edit link, and only Text1 to Text3 of the text columns appear.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.CustomerDefine"), BasedOnRow(typeof(Entities.CustomerDefineRow))]
    public class CustomerDefineColumns
    {
        [EditLink]
        public String GprefKey { get; set; }
        public String GprefText1 { get; set; }
        public String GprefText2 { get; set; }
        public String GprefText3 { get; set; }
        public Boolean GprefBool1 { get; set; }
        public Int16 GprefInt1 { get; set; }
    }
}
