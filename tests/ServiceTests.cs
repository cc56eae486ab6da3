/*
 * Drives the running app over HTTP: tests post JSON to the PartsVendors services or fetch pages,
 * dynamic data and uploaded files, then check the parsed replies, so the app and its database must
 * be up first. Call, Create, DynamicData and Upload wrap those requests and block on their
 * results, and Unique gives each test fresh names so that searches find only its own rows. Two
 * tests stay in-process: one runs the permission attributes against the static
 * Authorization.Granted set, and one queries the schema through the Default connection string.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Mvc;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serenity;
using Serenity.Services;
using Serenity.Web;
using Xunit;

namespace ZaldaRel.Tests
{
    // runs against the app that `./run test` starts (APP_URL, by default this machine's port 8080)
    public class ServiceTests
    {
        /// <summary>
        /// Relative paths in the calls resolve against BaseAddress, so an APP_URL with a path must
        /// end in "/", or its last segment is dropped.
        /// </summary>
        public static readonly HttpClient Http = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("APP_URL") ?? "http://127.0.0.1:8080/")
        };

        /// <summary>
        /// Parses the reply whatever its HTTP status. Failures come back as a JSON object whose
        /// Error holds Code and Message, which the tests read through ["Error"].
        /// </summary>
        public static JObject Call(string service, object request)
        {
            var body = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            return JObject.Parse(Http.PostAsync("Services/PartsVendors/" + service, body).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Takes the first 8 hex digits of a new Guid, such as "3f2a9c1e", which fit the
        /// 20-character columns like UNUseUnits and ORGKey even with a "u" appended on update.
        /// </summary>
        public static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// A reply without EntityId, as on an error, makes the int cast throw, so a failed create
        /// ends the test with an exception rather than an assertion.
        /// </summary>
        public static int Create(string entity, object values) => (int)Call(entity + "/Create", new { Entity = values })["EntityId"];

        /// <summary>
        /// Each row gives the entity, the field that gets a unique name, and further values as
        /// relaxed JSON with single quotes and bare names, which JObject.Parse accepts. For Company
        /// and CustomerDefine, these values include the NOT NULL booleans a create needs.
        /// </summary>
        [Theory]
        [InlineData("Type", "TypeType", "{}")]
        [InlineData("Units", "UnUseUnits", "{UnPurchUnits:'box',UnConvUnits:12}")]
        [InlineData("ExchangeRate", "CurCurrencyName", "{CurExchangeRate:1.5,CurCurrencyChar:'$'}")]
        [InlineData("Company", "OrgKey", "{OrgpoUseShpgAddr:true,OrgrfqUseShpgAddr:false,OrgListOrder:3}")]
        [InlineData("Shipment", "ShipMethod", "{}")]
        [InlineData("CustomerDefine", "GprefKey", "{GprefBool1:true,GprefBool2:false,GprefBool3:false,GprefBool4:true,GprefText10:'x'}")]
        [InlineData("Parts", "PnPartNumber", "{PnTitle:'Resistor',PnQty:4.5,PnDate:'2024-02-03',PnNotes:'n'}")]
        public void ServiceCreatesListsRetrievesUpdatesAndDeletes(string entity, string nameField, string values)
        {
            var entityValues = JObject.Parse(values);
            var name = Unique();
            entityValues[nameField] = name;
            var id = Create(entity, entityValues);

            var list = Call(entity + "/List", new { ContainsText = name });
            // Exactly one match is expected because the name was just made unique and the search
            // covers the name field.
            Assert.Equal(1, (int)list["TotalCount"]);
            var stored = Call(entity + "/Retrieve", new { EntityId = id.ToString() })["Entity"];
            foreach (var value in entityValues.Properties())
                Assert.Equal(value.Value.ToString(), value.Name == "PnDate" ? ((DateTime)stored[value.Name]).ToString("yyyy-MM-dd") : stored[value.Name].ToString());

            Call(entity + "/Update", new { EntityId = id, Entity = new JObject { [nameField] = name + "u" } });
            Assert.Equal(name + "u", (string)Call(entity + "/Retrieve", new { EntityId = id })["Entity"][nameField]);

            Call(entity + "/Delete", new { EntityId = id });
            // Once the record is deleted, Retrieve answers with the RecordNotFound error code
            // instead of an entity.
            Assert.Equal("RecordNotFound", (string)Call(entity + "/Retrieve", new { EntityId = id })["Error"]["Code"]);
        }

        [Fact]
        public void CreateAndUpdateRefuseAnEmptyNotNullField()
        {
            // Only UnUseUnits is empty, so the Required error and its message naming the "Use
            // Unit" title come from that field; an empty string counts as missing.
            var error = Call("Units/Create", new { Entity = new { UnUseUnits = "", UnPurchUnits = "box", UnConvUnits = 1 } })["Error"];
            Assert.Equal("Required", (string)error["Code"]);
            Assert.Contains("Use Unit", (string)error["Message"]);

            var id = Create("Type", new { TypeType = Unique() });
            // JsonConvert includes nulls by default, so TypeType is sent as an explicit null,
            // which Update also refuses.
            Assert.Equal("Required", (string)Call("Type/Update", new { EntityId = id, Entity = new { TypeType = (string)null } })["Error"]["Code"]);
        }

        [Fact]
        public void PartsGetDefaultUnitsAndTypeAndCarryTheirJoinedTexts()
        {
            var part = Call("Parts/Retrieve", new { EntityId = Create("Parts", new { PnPartNumber = Unique() }) })["Entity"];
            Assert.Equal(29, (int)part["Pnunid"]);
            Assert.Equal(4, (int)part["PnTypeId"]);

            var unit = Unique();
            var unitId = Create("Units", new { UnUseUnits = unit, UnPurchUnits = "box", UnConvUnits = 10 });
            var type = Unique();
            var typeId = Create("Type", new { TypeType = type });
            var number = Unique();
            Create("Parts", new { PnPartNumber = number, Pnunid = unitId.ToString(), PnTypeId = typeId.ToString() });

            // Single fails unless exactly one part matches. The listed part carries its unit's use
            // units, purchase units and UNConvUnits, plus its type text, read from the UN and TYPE
            // rows it points to.
            var listed = Call("Parts/List", new { ContainsText = number })["Entities"].Single();
            Assert.Equal(unit, (string)listed["PnunidUnUseUnits"]);
            Assert.Equal("box", (string)listed["PnUNPurchUnits"]);
            Assert.Equal(10f, (float)listed["PnUNConvUnits"]);
            Assert.Equal(type, (string)listed["PnTypeTypeType"]);
        }

        [Fact]
        public void ListPagesSortsSearchesAndFilters()
        {
            var prefix = Unique();
            foreach (var suffix in new[] { "b", "c", "a" })
                Create("Shipment", new { ShipMethod = prefix + suffix });

            // Three names share the prefix. Sorted descending they run c, b, a, so skipping one
            // and taking one leaves b, while TotalCount counts all three matches rather than the
            // page.
            var page = Call("Shipment/List", new { ContainsText = prefix, Sort = new[] { "ShipMethod DESC" }, Skip = 1, Take = 1 });
            Assert.Equal(3, (int)page["TotalCount"]);
            Assert.Equal(prefix + "b", (string)page["Entities"].Single()["ShipMethod"]);

            var filtered = Call("Shipment/List", new { EqualityFilter = new { ShipMethod = prefix + "c" } });
            Assert.Equal(prefix + "c", (string)filtered["Entities"].Single()["ShipMethod"]);
        }

        [Fact]
        public void AMissingPermissionIsRefused()
        {
            var create = typeof(PartsVendors.Endpoints.UnitsController).GetMethod("Create");
            var authorize = (PermissionAttributeBase)create.GetCustomAttributes(typeof(AuthorizeCreateAttribute), false).Single();
            var context = new AuthorizationContext { Controller = new PartsVendors.Endpoints.UnitsController() };
            // The permission comes from the ModifyPermission of the row type given to
            // AuthorizeCreate. The test process fills Authorization.Granted from its own config,
            // which must list that permission for the first check to leave Result null.
            Assert.Equal("PartsVenros:Units", authorize.Permission);
            authorize.OnAuthorization(context);
            Assert.Null(context.Result);

            // Granted is a static set shared by the whole test process, so finally adds the
            // permission back whatever the assertions do.
            Authorization.Granted.Remove(authorize.Permission);
            try
            {
                authorize.OnAuthorization(context);
                // Without the permission, a ServiceEndpoint controller gets a JSON AccessDenied
                // error, while the page controller, which gets a bare 403, is not a
                // ServiceEndpoint.
                Assert.Contains("AccessDenied", ((ContentResult)context.Result).Content);
                var page = new AuthorizationContext { Controller = new PartsVendors.Pages.UnitsController() };
                var pageAuthorize = typeof(PartsVendors.Pages.UnitsController).GetCustomAttributes(typeof(PageAuthorizeAttribute), false).Single();
                ((PageAuthorizeAttribute)pageAuthorize).OnAuthorization(page);
                Assert.Equal(403, ((HttpStatusCodeResult)page.Result).StatusCode);
            }
            finally
            {
                Authorization.Granted.Add(authorize.Permission);
            }
        }

        [Fact]
        public void StartMigratesTheSchema()
        {
            using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Counts the columns of the seven tables. Migration 20170601 creates 64 of them,
                // so any column added to or dropped from these tables changes the expected 65.
                command.CommandText = "SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'dbo'"
                    + " AND TABLE_NAME IN ('UN', 'TYPE', 'CUR', 'ORG', 'SHIP', 'HPREF', 'PN')";
                Assert.Equal(65L, command.ExecuteScalar());
                // VersionInfo is FluentMigrator's record of applied versions, so its highest entry
                // must be 20170628.
                command.CommandText = "SELECT MAX(Version) FROM VersionInfo";
                Assert.Equal(20170628L, command.ExecuteScalar());
            }
        }

        [Theory]
        [InlineData("Settings/Type", "Type")]
        [InlineData("Settings/Units", "Units")]
        [InlineData("Settings/ExchangeRate", "ExchangeRate")]
        [InlineData("Settings/Company", "Company")]
        [InlineData("Settings/Shipment", "Shipment")]
        [InlineData("Settings/CustomerDefine", "CustomerDefine")]
        [InlineData("Settings/CustomerDefine/ShowUserFields", "UserFields")]
        [InlineData("Parts", "Parts")]
        public void PageAnswersWithItsGrid(string path, string grid)
        {
            var html = Http.GetStringAsync("PartsVendors/" + path).Result;
            Assert.Contains("<div id=\"GridDiv\"></div>", html);
            Assert.Contains("start(\"" + grid + "\")", html);
        }

        public static JObject DynamicData(string name) => JObject.Parse(Http.GetStringAsync("DynamicData/" + name).Result);

        [Fact]
        public void FormsAndColumnsCarryTheirEditorsFromTheRow()
        {
            // Items are keyed by property name, and their categories appear in first-seen order.
            // Each item takes the last category set before it, so a property without a Category
            // attribute joins the one above.
            var items = DynamicData("Form.PartsVendors.Parts")["items"].ToDictionary(i => (string)i["name"]);
            Assert.Equal(new[] { "General", "Product Property", "More...", "Product Images", "Product Files", "Notes" },
                items.Values.Select(i => (string)i["category"]).Distinct());
            Assert.Equal("P/N", (string)items["PnPartNumber"]["title"]);
            Assert.True((bool)items["PnPartNumber"]["required"]);
            Assert.Equal(50, (int)items["PnPartNumber"]["maxLength"]);
            Assert.Equal("Lookup", (string)items["Pnunid"]["editorType"]);
            Assert.Equal("PartsVendors.Units", (string)items["Pnunid"]["editorParams"]["lookupKey"]);
            Assert.True((bool)items["PnTypeId"]["editorParams"]["inplaceAdd"]);
            Assert.Equal(4, (int)items["PnTypeId"]["defaultValue"]);
            // Where no editor attribute is set, the type decides: string gives String and DateTime
            // gives Date, while PnQty's Single matches none of the checked types and falls to
            // Decimal.
            Assert.Equal(new[] { "String", "Decimal", "Date", "TextArea", "ImageUpload", "MultipleImageUpload", "MultipleFileUpload" },
                new[] { "PnTitle", "PnQty", "PnDate", "PnNotes", "PnPrimaryImage", "PnGalleryImages", "PnFileNames" }.Select(n => (string)items[n]["editorType"]));
            Assert.Equal(5, (int)items["PnNotes"]["editorParams"]["rows"]);
            Assert.True((bool)items["PnFileNames"]["editorParams"]["allowNonImage"]);

            var customerDefine = DynamicData("Form.PartsVendors.CustomerDefine")["items"];
            Assert.Equal("Boolean", (string)customerDefine[6]["editorType"]);
            Assert.Equal("Integer", (string)customerDefine[10]["editorType"]);
            Assert.Equal("User1", (string)DynamicData("Form.PartsVendors.UserFieldsForm")["items"][1]["title"]);
            var column = DynamicData("Columns.PartsVendors.Units")["items"][0];
            Assert.True((bool)column["editLink"]);
            Assert.Equal("Use Unit", (string)column["title"]);
        }

        [Fact]
        public void LookupHoldsARowJustCreated()
        {
            var unit = Unique();
            var id = Create("Units", new { UnUseUnits = unit, UnPurchUnits = "box", UnConvUnits = 1 });
            var lookup = DynamicData("Lookup.PartsVendors.Units");
            // The text field is the row's name field, and the new row must show up at once, found
            // by its Unid.
            Assert.Equal("UnUseUnits", (string)lookup["Params"]["textField"]);
            Assert.Equal(unit, (string)lookup["Items"].Single(i => (int)i["Unid"] == id)["UnUseUnits"]);
        }

        public static string Upload(string name, byte[] content)
        {
            // Sends one file part named "files[]". TemporaryUpload takes the first file and
            // returns a path under temporary/: 16 hex digits plus the original extension.
            var form = new MultipartFormDataContent { { new ByteArrayContent(content), "files[]", name } };
            return (string)JObject.Parse(Http.PostAsync("File/TemporaryUpload", form).Result.Content.ReadAsStringAsync().Result)["TemporaryFile"];
        }

        [Fact]
        public void SavingAPartKeepsItsUploadsUnderTheirFilenameFormat()
        {
            var image = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
            var primary = Upload("p.png", image);
            var files = new JArray(Enumerable.Range(0, 4).Select(i => new JObject { ["Filename"] = Upload("spec.pdf", Encoding.ASCII.GetBytes("%PDF-1.4")), ["OriginalName"] = "spec.pdf" }));
            var gallery = new JArray(Enumerable.Range(0, 4).Select(i => new JObject { ["Filename"] = Upload("g.png", image) }));
            // On save, each temporary path is moved as Keep does it. "~" in the editor's
            // FilenameFormat becomes the id, "_" and the temporary file name, so for id 7 the
            // primary image lands under Products/PrimaryImage/ starting with "7_".
            var id = Create("Parts", new { PnPartNumber = Unique(), PnPrimaryImage = primary, PnGalleryImages = gallery.ToString(), PnFileNames = files.ToString() });

            var part = Call("Parts/Retrieve", new { EntityId = id })["Entity"];
            var kept = (string)part["PnPrimaryImage"];
            Assert.StartsWith("Products/PrimaryImage/" + id + "_", kept);
            Assert.Equal(image, Http.GetByteArrayAsync("upload/" + kept).Result);
            // No _t.jpg thumbnail is stored. Download answers the request with the kept file of
            // the same name and any extension, so the bytes equal the uploaded image.
            Assert.Equal(image, Http.GetByteArrayAsync("upload/" + kept.Replace(".png", "_t.jpg")).Result);
            Assert.Equal(404, (int)Http.GetAsync("upload/" + primary).Result.StatusCode);
            Assert.Equal(4, JArray.Parse((string)part["PnGalleryImages"]).Count(f => ((string)f["Filename"]).StartsWith("Products/GalleryImages/" + id + "_")));
            Assert.Equal(4, JArray.Parse((string)part["PnFileNames"]).Count(f => ((string)f["Filename"]).StartsWith("Products/GalleryFiles/" + id + "_") && (string)f["OriginalName"] == "spec.pdf"));
        }
    }
}
