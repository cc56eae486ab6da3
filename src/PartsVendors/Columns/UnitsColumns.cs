/*
 * Lists the Units grid's columns; UnUseUnits, titled "Use Unit" from the row, is the edit link.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.Units"), BasedOnRow(typeof(Entities.UnitsRow))]
    public class UnitsColumns
    {
        [EditLink]
        public String UnUseUnits { get; set; }
        public String UnPurchUnits { get; set; }
        public Single UnConvUnits { get; set; }
    }
}
