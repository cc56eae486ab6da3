/*
 * Lists the Shipment grid's single column, the method, which is also its edit link.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.Shipment"), BasedOnRow(typeof(Entities.ShipmentRow))]
    public class ShipmentColumns
    {
        [EditLink]
        public String ShipMethod { get; set; }
    }
}
