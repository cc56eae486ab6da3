/*
 * Form registered as PartsVendors.Type that edits only the type text of TypeRow.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.Type"), BasedOnRow(typeof(Entities.TypeRow))]
    public class TypeForm 
    {
        public String TypeType { get; set; }
    }
}
