/*
 * Defines the part edit form registered as PartsVendors.Parts. Its properties are matched by name
 * to PartsRow and take their editors from it, including the unit and type lookups and the upload
 * editors.
 */
using Serenity;
using Serenity.ComponentModel;
using System;
using System.ComponentModel;

namespace ZaldaRel.PartsVendors.Forms
{
    [FormScript("PartsVendors.Parts"), BasedOnRow(typeof(Entities.PartsRow))]
    public class PartsForm 
    {
        /// <summary>
        /// A Category attribute starts a new group that holds it and every property that follows,
        /// up to the next Category, so moving a property past one changes its group.
        /// </summary>
        [Category("General")]
        public String PnPartNumber { get; set; }
        public String PnTitle { get; set; }
        public String PnDetail { get; set; }
        [Category("Product Property")]
        public Int32 PnTypeId { get; set; }
        public Double PnCurrentCost { get; set; }
        public Int32 Pnunid { get; set; }
        public String PnRevision { get; set; }
        public String PnStatus { get; set; }
        public String PnReqBy { get; set; }
        public DateTime PnDate { get; set; }
        public Single PnQty { get; set; }
        public Single PnMinStockQty { get; set; }
        [Category("More...")]
        public String PnUser1 { get; set; }
        public String PnUser2 { get; set; }
        public String PnUser3 { get; set; }
        public String PnUser4 { get; set; }
        public String PnUser5 { get; set; }
        public String PnUser6 { get; set; }
        public String PnUser7 { get; set; }
        public String PnUser8 { get; set; }
        [Category("Product Images")]
        public String PnPrimaryImage { get; set; }
        public String PnGalleryImages { get; set; }
        [Category("Product Files")]
        public String PnFileNames { get; set; }
        /// <summary>
        /// In this form, Notes use a five-row text area instead of the row's default editor.
        /// </summary>
        [TextAreaEditor(Rows = 5), Category("Notes")]
        public String PnNotes { get; set; }
    }
}
