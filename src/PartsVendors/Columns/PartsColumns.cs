/*
 * Lists the Parts grid's columns. PnTypeTypeType and PnunidUnUseUnits carry the text of the part's
 * TYPE and UN rows, which Parts/List returns joined, and PnPartNumber is the edit link.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.Parts"), BasedOnRow(typeof(Entities.PartsRow))]
    public class PartsColumns
    {
        [EditLink]
        public String PnPartNumber { get; set; }
        public String PnTitle { get; set; }
        public String PnTypeTypeType { get; set; }
        public String PnunidUnUseUnits { get; set; }
        public Double PnCurrentCost { get; set; }
        public Single PnQty { get; set; }
        public String PnStatus { get; set; }
    }
}
