// Stand-in for Serenity's dynamic scripts: the Form.{key}, Columns.{key} and Lookup.{key}
// data that the @serenity-is/corelib client fetches from ~/DynamicData/, and the row texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using Newtonsoft.Json;
using Serenity.ComponentModel;
using Serenity.Data;

namespace Serenity.Web
{
    public class DynamicDataController : Controller
    {
        private static readonly List<Type> Types = AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Serenity.Stub")).SelectMany(a => a.GetTypes()).ToList();

        private static readonly List<RowFieldsBase> Rows = Types.Where(t => typeof(Row).IsAssignableFrom(t))
            .Select(t => ((Row)Activator.CreateInstance(t)).Table).ToList();

        // the row names the grids and dialogs show, as corelib's local texts
        public static string RowTexts() => JsonConvert.SerializeObject(Rows.SelectMany(r => new[] {
            new KeyValuePair<string, string>("Db." + r.LocalTextPrefix + ".EntityPlural", r.DisplayName),
            new KeyValuePair<string, string>("Db." + r.LocalTextPrefix + ".EntitySingular", r.InstanceName) })
            .ToDictionary(p => p.Key, p => p.Value));

        [Route("DynamicData/{name}")]
        public ActionResult Index(string name)
        {
            var key = name.Substring(name.IndexOf('.') + 1);
            object data = null;
            // The lookup reads the table anew on every request, whereas Serenity caches its lookup
            // scripts.
            if (name.StartsWith("Lookup.") && Rows.FirstOrDefault(r => r.LookupKey == key) is RowFieldsBase fields)
            {
                if (!Authorization.HasPermission(fields.ReadPermission))
                    return new HttpStatusCodeResult(403);
                var row = (Row)Activator.CreateInstance(fields.RowType);
                using (var connection = SqlConnections.NewByKey(fields.ConnectionKey))
                    data = new
                    {
                        Items = fields.Read(connection, "SELECT " + fields.SelectList + " " + fields.From, new List<object>()),
                        Params = new { idField = row.IdField.Name, textField = row.NameField.Name }
                    };
            }
            else if (Types.FirstOrDefault(t => name.StartsWith("Form.") ? t.GetCustomAttribute<FormScriptAttribute>()?.Key == key
                : name.StartsWith("Columns.") && t.GetCustomAttribute<ColumnsScriptAttribute>()?.Key == key) is Type type)
            {
                var table = ((Row)Activator.CreateInstance(type.GetCustomAttribute<BasedOnRowAttribute>().RowType)).Table;
                string category = null;
                data = new { items = type.GetProperties().Select(p => Item(p, table.ByName(p.Name), ref category)).ToList(), additionalItems = new object[0] };
            }
            return data == null ? HttpNotFound() : ServiceEndpoint.Result(data);
        }

        private static object Item(PropertyInfo property, Field field, ref string category)
        {
            T Attribute<T>() where T : Attribute => property.GetCustomAttribute<T>() ?? field?.Property.GetCustomAttribute<T>();
            category = property.GetCustomAttribute<CategoryAttribute>()?.Category ?? category;
            var type = Nullable.GetUnderlyingType(field?.ValueType ?? property.PropertyType) ?? field?.ValueType ?? property.PropertyType;
            var editor = Attribute<EditorTypeAttribute>();
            var editorParams = new Dictionary<string, object>();
            if (editor is LookupEditorAttribute lookup)
            {
                editorParams["lookupKey"] = lookup.RowType.GetCustomAttribute<LookupScriptAttribute>().Key;
                editorParams["inplaceAdd"] = lookup.InplaceAdd;
            }
            else if (editor is TextAreaEditorAttribute textArea)
                editorParams["rows"] = textArea.Rows;
            else if (editor is ImageUploadEditorAttribute upload)
            {
                editorParams["jsonEncodeValue"] = upload.Multiple;
                editorParams["allowNonImage"] = upload.AllowNonImage;
            }
            return new
            {
                name = property.Name,
                title = property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? field?.Title ?? property.Name,
                editorType = editor?.Type ?? (type == typeof(string) ? "String" : type == typeof(int) || type == typeof(short) ? "Integer"
                    : type == typeof(bool) ? "Boolean" : type == typeof(DateTime) ? "Date" : "Decimal"),
                editorParams,
                category,
                required = field?.NotNull == true ? true : (bool?)null,
                maxLength = field?.Size > 0 ? field.Size : (int?)null,
                defaultValue = field?.DefaultValue,
                visible = field?.Visible == false ? false : (bool?)null,
                sortOrder = field?.SortOrder > 0 ? field.SortOrder : (int?)null,
                editLink = Attribute<EditLinkAttribute>() != null ? true : (bool?)null
            };
        }
    }
}
