/*
 * Form for UnitsRow that edits the use unit, the purchase unit and the conversion factor, the
 * values PartsRow reads through its unit join.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.Units"), BasedOnRow(typeof(Entities.UnitsRow))]
    public class UnitsForm 
    {
        public String UnUseUnits { get; set; }
        public String UnPurchUnits { get; set; }
        public Single UnConvUnits { get; set; }
    }
}
