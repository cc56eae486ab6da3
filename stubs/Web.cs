// Stand-in for Serenity.Web and Serenity's sign-in: the JSON service endpoint and the
// permission attributes. Sign-in is not rebuilt: every request is one signed-in user whose
// granted permissions Web.config's "GrantedPermissions" setting lists.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serenity.ComponentModel;
using Serenity.Data;
using Serenity.Services;
using Serenity.Web;

namespace Serenity
{
    public static class Authorization
    {
        public static HashSet<string> Granted = new HashSet<string>((ConfigurationManager.AppSettings["GrantedPermissions"] ?? "")
            .Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries));

        /// <summary>
        /// A null permission always passes, and any other permission must be listed. Serenity also
        /// treats "?" as anyone and "*" as any signed-in user; here both are matched as plain
        /// names.
        /// </summary>
        public static bool HasPermission(string permission) => permission == null || Granted.Contains(permission);
    }

    public abstract class PermissionAttributeBase : FilterAttribute, IAuthorizationFilter
    {
        public string Permission;

        protected PermissionAttributeBase(Type rowType, bool modify)
        {
            // Create, update and delete read only ModifyPermission here, whereas Serenity's first
            // look for InsertPermission, UpdatePermission or DeletePermission on the row.
            Permission = modify ? rowType.GetCustomAttribute<ModifyPermissionAttribute>()?.Permission
                : rowType.GetCustomAttribute<ReadPermissionAttribute>()?.Permission;
        }

        public void OnAuthorization(AuthorizationContext context)
        {
            if (!Authorization.HasPermission(Permission))
                context.Result = context.Controller is ServiceEndpoint
                    ? ServiceEndpoint.Error("AccessDenied", "Permission " + Permission + " is required.")
                    : new HttpStatusCodeResult(403);
        }
    }
}

namespace Serenity.Services
{
    public class ServiceAuthorizeAttribute : PermissionAttributeBase { public ServiceAuthorizeAttribute(Type rowType) : base(rowType, false) { } }
    public class AuthorizeCreateAttribute : PermissionAttributeBase { public AuthorizeCreateAttribute(Type rowType) : base(rowType, true) { } }
    public class AuthorizeUpdateAttribute : PermissionAttributeBase { public AuthorizeUpdateAttribute(Type rowType) : base(rowType, true) { } }
    public class AuthorizeDeleteAttribute : PermissionAttributeBase { public AuthorizeDeleteAttribute(Type rowType) : base(rowType, true) { } }
}

namespace Serenity.Web
{
    public class PageAuthorizeAttribute : PermissionAttributeBase { public PageAuthorizeAttribute(Type rowType) : base(rowType, false) { } }

    public class RowConverter : JsonConverter
    {
        public override bool CanConvert(Type type) => typeof(Row).IsAssignableFrom(type);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (var pair in ((Row)value).Values)
                if (pair.Value != null)
                {
                    writer.WritePropertyName(pair.Key.Name);
                    serializer.Serialize(writer, pair.Value);
                }
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type type, object existing, JsonSerializer serializer)
        {
            var row = (Row)Activator.CreateInstance(type);
            foreach (var property in JObject.Load(reader).Properties())
                row.Table.ByName(property.Name)?.AsObject(row, property.Value is JValue value ? value.Value : property.Value.ToString(Formatting.None));
            return row;
        }
    }

    public abstract class ServiceEndpoint : Controller
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new RowConverter() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public static ActionResult Result(object value) =>
            new ContentResult { Content = JsonConvert.SerializeObject(value, Settings), ContentType = "application/json" };

        public static ActionResult Error(string code, string message) =>
            Result(new ServiceResponse { Error = new ServiceError { Code = code, Message = message } });

        protected override IActionInvoker CreateActionInvoker() => new ServiceInvoker();

        protected override void OnException(ExceptionContext context)
        {
            var error = context.Exception as ValidationError;
            context.Result = Error(error?.ErrorCode ?? "Exception", context.Exception.Message);
            context.ExceptionHandled = true;
        }

        // hands the action its request read from the JSON body, and an open connection or a unit of
        // work (committed when the action succeeds) for the controller's ConnectionKey
        private class ServiceInvoker : ControllerActionInvoker
        {
            private IDbConnection connection;
            private UnitOfWork uow;

            public override bool InvokeAction(ControllerContext context, string actionName)
            {
                try { return base.InvokeAction(context, actionName); }
                finally { uow?.Dispose(); connection?.Dispose(); }
            }

            protected override object GetParameterValue(ControllerContext context, ParameterDescriptor parameter)
            {
                var type = parameter.ParameterType;
                if (type == typeof(IDbConnection) || type == typeof(IUnitOfWork))
                {
                    connection = connection ?? SqlConnections.NewByKey(context.Controller.GetType().GetCustomAttribute<ConnectionKeyAttribute>().Value);
                    return type == typeof(IDbConnection) ? connection : uow = new UnitOfWork(connection);
                }
                var input = context.HttpContext.Request.InputStream;
                input.Position = 0;
                return JsonConvert.DeserializeObject(new StreamReader(input).ReadToEnd(), type, Settings) ?? Activator.CreateInstance(type);
            }

            protected override ActionResult InvokeActionMethod(ControllerContext context, ActionDescriptor action, IDictionary<string, object> parameters)
            {
                var result = base.InvokeActionMethod(context, action, parameters);
                uow?.Commit();
                return result;
            }

            protected override ActionResult CreateActionResult(ControllerContext context, ActionDescriptor action, object value) =>
                value as ActionResult ?? Result(value);
        }
    }
}
