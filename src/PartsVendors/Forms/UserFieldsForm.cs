/*
 * A second form over CustomerDefineRow, registered as PartsVendors.UserFieldsForm, showing only
 * the key and the ten text preferences in order 1 to 10, without the flags or the integer.
 */
using Serenity;
using Serenity.ComponentModel;
using System;
using System.ComponentModel;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.UserFieldsForm"), BasedOnRow(typeof(Entities.CustomerDefineRow))]
    public class UserFieldsForm
    {
        public String GprefKey { get; set; }
        /// <summary>
        /// These DisplayName attributes replace the titles the row gives these fields, but only
        /// within this form.
        /// </summary>
        [DisplayName("User1")]
        public String GprefText1 { get; set; }
        [DisplayName("User2")]
        public String GprefText2 { get; set; }
        [DisplayName("User3")]
        public String GprefText3 { get; set; }
        [DisplayName("User4")]
        public String GprefText4 { get; set; }
        [DisplayName("User5")]
        public String GprefText5 { get; set; }
        [DisplayName("User6")]
        public String GprefText6 { get; set; }
        [DisplayName("User7")]
        public String GprefText7 { get; set; }
        [DisplayName("User8")]
        public String GprefText8 { get; set; }
        [DisplayName("User9")]
        public String GprefText9 { get; set; }
        [DisplayName("User10")]
        public String GprefText10 { get; set; }
   }
}
