/*
 * Lists the Type grid's single column, which is also its edit link.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.Type"), BasedOnRow(typeof(Entities.TypeRow))]
    public class TypeColumns
    {
        [EditLink]
        public String TypeType { get; set; }
    }
}
