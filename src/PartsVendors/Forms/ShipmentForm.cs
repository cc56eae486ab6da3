/*
 * Form registered as PartsVendors.Shipment with a single field, the shipping method, whose editor
 * comes from ShipmentRow.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.Shipment"), BasedOnRow(typeof(Entities.ShipmentRow))]
    public class ShipmentForm 
    {
        public String ShipMethod { get; set; }
    }
}
