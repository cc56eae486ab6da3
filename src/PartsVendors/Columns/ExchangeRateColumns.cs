/*
 * Lists the ExchangeRate grid's columns, matched by name to ExchangeRateRow's fields; the currency
 * name is the edit link, and CurFormatExt is left out.
 */
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Columns
{
    [ColumnsScript("PartsVendors.ExchangeRate"), BasedOnRow(typeof(Entities.ExchangeRateRow))]
    public class ExchangeRateColumns
    {
        [EditLink]
        public String CurCurrencyName { get; set; }
        public Double CurExchangeRate { get; set; }
        public String CurCurrencyChar { get; set; }
        public String CurFormat { get; set; }
    }
}
