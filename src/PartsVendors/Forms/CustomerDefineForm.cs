/*
 * Lists the preference fields of CustomerDefineRow for the form registered as
 * PartsVendors.CustomerDefine. Property order sets field order, so the last five text fields
 * appear after the flags and the integer.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.CustomerDefine"), BasedOnRow(typeof(Entities.CustomerDefineRow))]
    public class CustomerDefineForm 
    {
        public String GprefKey { get; set; }
        public String GprefText1 { get; set; }
        public String GprefText2 { get; set; }
        public String GprefText3 { get; set; }
        public String GprefText4 { get; set; }
        public String GprefText5 { get; set; }
        public Boolean GprefBool1 { get; set; }
        public Boolean GprefBool2 { get; set; }
        public Boolean GprefBool3 { get; set; }
        public Boolean GprefBool4 { get; set; }
        /// <summary>
        /// The integer is declared short here, while its editor and attributes still come from the
        /// row property of the same name.
        /// </summary>
        public short GprefInt1 { get; set; }
        public String GprefText6 { get; set; }
        public String GprefText7 { get; set; }
        public String GprefText8 { get; set; }
        public String GprefText9 { get; set; }
        public String GprefText10 { get; set; }
    }
}
