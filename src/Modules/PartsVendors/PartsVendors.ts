import "bootstrap/dist/css/bootstrap.css";
import "../../../node_modules/@serenity-is/sleekgrid/css/slick.grid.css";
import "./PartsVendors.css";
import { EntityDialog, EntityGrid, addLocalText, gridPageInit } from "@serenity-is/corelib";

addLocalText({
    Controls: {
        EntityGrid: { NewButton: "New {0}", RefreshButton: "Refresh" },
        EntityDialog: {
            SaveButton: "Save", ApplyChangesButton: "Apply Changes", DeleteButton: "Delete", DeleteConfirmation: "Delete record?",
            NewRecordTitle: "New {0}", EditRecordTitle: "Edit {0}{1}", SaveSuccessMessage: "Saved."
        },
        Pager: { Page: "Page", PageStatus: "Showing {from} to {to} of {total} records", NoRowStatus: "No records", LoadingStatus: "Loading..." },
        QuickSearch: { Placeholder: "search..." },
        SelectEditor: { EmptyItemText: "--select--", InplaceAdd: "Add", InplaceEdit: "Edit", NoResultsClickToDefine: "No results" },
        ImageUpload: { AddFileButton: "Select File" }
    },
    Dialogs: { OkButton: "OK", YesButton: "Yes", NoButton: "No", CancelButton: "Cancel", AlertTitle: "Alert", ConfirmationTitle: "Confirm" },
    Validation: { Required: "This field is required.", InvalidFormMessage: "Please check the highlighted fields." }
});

// an EntityGrid and its EntityDialog against the PartsVendors/{service} endpoint
function entity(name: string, idProperty: string, nameProperty: string, service = name, formKey = service) {
    const rowDefinition: any = { idProperty, nameProperty, localTextPrefix: "PartsVendors." + service };

    class Dialog extends EntityDialog<any, any> {
        static [Symbol.typeInfo] = this.registerClass("PartsVendors." + name + "Dialog");
        protected getRowDefinition() { return rowDefinition; }
        protected getFormKey() { return "PartsVendors." + formKey; }
        protected getService() { return "PartsVendors/" + service; }
    }

    return class Grid extends EntityGrid<any, any> {
        static [Symbol.typeInfo] = this.registerClass("PartsVendors." + name + "Grid");
        protected getRowDefinition() { return rowDefinition; }
        protected getColumnsKey() { return "PartsVendors." + service; }
        protected getService() { return "PartsVendors/" + service; }
        protected getDialogType() { return Dialog; }
        protected getSlickOptions() { return { ...super.getSlickOptions(), forceFitColumns: true }; }
        protected postProcessColumns(columns: any[]) { columns.forEach(c => delete c.maxWidth); return super.postProcessColumns(columns); }
    };
}

const grids = {
    Type: entity("Type", "Typeid", "TypeType"),
    Units: entity("Units", "Unid", "UnUseUnits"),
    ExchangeRate: entity("ExchangeRate", "Curid", "CurCurrencyName"),
    Company: entity("Company", "Orgid", "OrgKey"),
    Shipment: entity("Shipment", "Shipid", "ShipMethod"),
    CustomerDefine: entity("CustomerDefine", "Gprefid", "GprefKey"),
    UserFields: entity("UserFields", "Gprefid", "GprefKey", "CustomerDefine", "UserFieldsForm"),
    Parts: entity("Parts", "Pnid", "PnPartNumber")
};

export function start(page: keyof typeof grids) {
    gridPageInit(grids[page]);
}
