/*
 * Form registered as PartsVendors.ExchangeRate that lists the currency name, rate, symbol and
 * format fields of ExchangeRateRow in display order, taking its editors from the row.
 */
using Serenity;
using Serenity.ComponentModel;
using System;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.ExchangeRate"), BasedOnRow(typeof(Entities.ExchangeRateRow))]
    public class ExchangeRateForm
    {
        public String CurCurrencyName { get; set; }
        public double CurExchangeRate { get; set; }
        public String CurCurrencyChar { get; set; }
        public String CurFormat { get; set; }
        public String CurFormatExt { get; set; }
    }
}
