/*
 * Declares which company fields the client-side form shows and in what order. FormScript registers
 * the form under PartsVendors.Company, and BasedOnRow takes editors and titles from the same-named
 * properties of CompanyRow.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.Company"), BasedOnRow(typeof(Entities.CompanyRow))]
    public class CompanyForm 
    {
        public string OrgKey { get; set; }
        public String OrgName { get; set; }
        public String OrgAddress { get; set; }
        public String OrgPhone { get; set; }
        public String OrgFaax { get; set; }
        public Boolean OrgpoUseShpgAddr { get; set; }
        public Boolean OrgrfqUseShpgAddr { get; set; }
        public short OrgListOrder { get; set; }
    }
}
