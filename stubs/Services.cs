// Stand-in for Serenity.Services: the service requests and replies, and the four request
// handlers, which run real SQL on MariaDB through the row's fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using Serenity.ComponentModel;
using Serenity.Data;
using Serenity.Web;

namespace Serenity.Services
{
    public class ServiceError { public string Code, Message; }
    public class ServiceResponse { public ServiceError Error; }
    public class SaveRequest<TEntity> { public TEntity Entity; public object EntityId; }
    public class SaveResponse : ServiceResponse { public object EntityId; }
    public class DeleteRequest { public object EntityId; }
    public class DeleteResponse : ServiceResponse { }
    public class RetrieveRequest { public object EntityId; }
    public class RetrieveResponse<TEntity> : ServiceResponse { public TEntity Entity; }
    public class ListRequest { public int Skip, Take; public string ContainsText; public string[] Sort; public Dictionary<string, object> EqualityFilter; }
    public class ListResponse<TEntity> : ServiceResponse { public List<TEntity> Entities; public int TotalCount, Skip, Take; }
    public enum SaveRequestType { Create, Update }

    public class ValidationError : Exception
    {
        public string ErrorCode;
        public ValidationError(string errorCode, string message) : base(message) { ErrorCode = errorCode; }
    }

    public class SaveRequestHandler<TRow> where TRow : Row, new()
    {
        /// <summary>
        /// No permission is checked before writing, whereas Serenity's save handler first checks
        /// the row's insert, update or modify permission attributes for the request type.
        /// </summary>
        public SaveResponse Process(IUnitOfWork uow, SaveRequest<TRow> request, SaveRequestType type)
        {
            var row = request.Entity ?? throw new ValidationError("Required", "Entity is required.");
            var columns = new List<string>();
            var args = new List<object>();
            foreach (var field in row.Table.All.Where(f => f.Expression == null && !f.Identity))
            {
                if (!field.IsAssigned(row) && type == SaveRequestType.Update)
                    continue;
                var value = field.IsAssigned(row) ? field.AsObject(row) : field.DefaultValue;
                if (field.NotNull && (value == null || value as string == ""))
                    throw new ValidationError("Required", field.Title + " is required.");
                columns.Add("`" + field.Column + "`");
                args.Add(value);
            }
            var id = row.IdField;
            object entityId;
            if (type == SaveRequestType.Create)
            {
                uow.Connection.Scalar("INSERT INTO " + row.Table.TableName + " (" + string.Join(", ", columns) + ") VALUES ("
                    + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", args);
                entityId = Convert.ToInt32(uow.Connection.Scalar("SELECT LAST_INSERT_ID()", new List<object>()));
            }
            else
            {
                entityId = request.EntityId ?? id.AsObject(row);
                args.Add(entityId);
                if (columns.Count > 0)
                    uow.Connection.Scalar("UPDATE " + row.Table.TableName + " SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i))
                        + " WHERE `" + id.Column + "` = @p" + columns.Count, args);
            }
            foreach (var field in row.Table.All.Where(f => f.IsAssigned(row)))
                if (field.Property.GetCustomAttribute<ImageUploadEditorAttribute>() is ImageUploadEditorAttribute editor
                    && field.AsObject(row) is string value && FileController.Keep(value, editor, entityId) is string kept && kept != value)
                    uow.Connection.Scalar("UPDATE " + row.Table.TableName + " SET `" + field.Column + "` = @p0 WHERE `" + id.Column + "` = @p1",
                        new List<object> { kept, entityId });
            return new SaveResponse { EntityId = entityId };
        }
    }

    public class DeleteRequestHandler<TRow> where TRow : Row, new()
    {
        public DeleteResponse Process(IUnitOfWork uow, DeleteRequest request)
        {
            var row = new TRow();
            uow.Connection.Scalar("DELETE FROM " + row.Table.TableName + " WHERE `" + row.IdField.Column + "` = @p0", new List<object> { request.EntityId });
            return new DeleteResponse();
        }
    }

    public class RetrieveRequestHandler<TRow> where TRow : Row, new()
    {
        /// <summary>
        /// Retrieval runs whatever the row's ReadPermission is, whereas Serenity checks that
        /// permission before reading.
        /// </summary>
        public RetrieveResponse<TRow> Process(IDbConnection connection, RetrieveRequest request)
        {
            var row = new TRow();
            var entity = (TRow)row.Table.Read(connection, "SELECT " + row.Table.SelectList + " " + row.Table.From
                + " WHERE " + row.IdField.Select + " = @p0", new List<object> { request.EntityId }).FirstOrDefault();
            return new RetrieveResponse<TRow> { Entity = entity ?? throw new ValidationError("RecordNotFound", "Record not found.") };
        }
    }

    public class ListRequestHandler<TRow> where TRow : Row, new()
    {
        /// <summary>
        /// The list is built without checking the row's ReadPermission, whereas Serenity's list
        /// handler refuses callers who lack it.
        /// </summary>
        public ListResponse<TRow> Process(IDbConnection connection, ListRequest request)
        {
            var row = new TRow();
            var table = row.Table;
            var args = new List<object>();
            var where = new List<string>();
            if (!string.IsNullOrEmpty(request.ContainsText))
            {
                var search = table.All.Where(f => f.QuickSearch).DefaultIfEmpty(row.NameField);
                where.Add("(" + string.Join(" OR ", search.Select(f => f.Select + " LIKE @p" + args.Count)) + ")");
                args.Add("%" + request.ContainsText.Trim() + "%");
            }
            foreach (var pair in request.EqualityFilter ?? new Dictionary<string, object>())
                if (table.ByName(pair.Key) is Field field && pair.Value != null && pair.Value as string != "")
                {
                    where.Add(field.Select + " = @p" + args.Count);
                    args.Add(pair.Value);
                }
            var sql = table.From + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
            var order = (request.Sort ?? new string[0]).Select(s => s.Split(' '))
                .Where(s => table.ByName(s[0]) != null)
                .Select(s => "`" + table.ByName(s[0]).Name + "`" + (s.Length > 1 && s[1].ToUpperInvariant() == "DESC" ? " DESC" : ""))
                .DefaultIfEmpty("`" + row.IdField.Name + "`");
            return new ListResponse<TRow>
            {
                Entities = table.Read(connection, "SELECT " + table.SelectList + " " + sql + " ORDER BY " + string.Join(", ", order)
                    + (request.Take > 0 ? " LIMIT " + request.Take + " OFFSET " + request.Skip : ""), args).Cast<TRow>().ToList(),
                TotalCount = Convert.ToInt32(connection.Scalar("SELECT COUNT(*) " + sql, args)),
                Skip = request.Skip,
                Take = request.Take
            };
        }
    }
}
