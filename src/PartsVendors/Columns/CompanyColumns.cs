/*
 * Lists the Company grid's columns, served as Columns.PartsVendors.Company, with titles and types
 * looked up on CompanyRow's same-named fields; OrgKey is the edit link.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.Company"), BasedOnRow(typeof(Entities.CompanyRow))]
    public class CompanyColumns
    {
        [EditLink]
        public String OrgKey { get; set; }
        public String OrgName { get; set; }
        public String OrgAddress { get; set; }
        public String OrgPhone { get; set; }
        public Int16 OrgListOrder { get; set; }
    }
}
