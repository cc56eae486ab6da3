// Stand-in for the Serenity framework's data layer (Serenity.Data, Serenity.Data.Mapping,
// Serenity.ComponentModel): rows holding field values, the mapping attributes the rows and
// forms carry, and the MariaDB connections and SQL the request handlers run.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using MySqlConnector;
using Serenity.ComponentModel;
using Serenity.Data.Mapping;

namespace Serenity.Data.Mapping
{
    public class TableNameAttribute : Attribute { public string Name; public TableNameAttribute(string name) { Name = name; } }
    public class ColumnAttribute : Attribute { public string Name; public ColumnAttribute(string name) { Name = name; } }
    public class ExpressionAttribute : Attribute { public string Value; public ExpressionAttribute(string value) { Value = value; } }
    public class ForeignKeyAttribute : Attribute { public string Table, Field; public ForeignKeyAttribute(string table, string field) { Table = table; Field = field; } }
    public class LeftJoinAttribute : Attribute { public string Alias; public LeftJoinAttribute(string alias) { Alias = alias; } }
    public class SizeAttribute : Attribute { public int Value; public SizeAttribute(int value) { Value = value; } }
    public class SortOrderAttribute : Attribute { public int Value; public SortOrderAttribute(int value) { Value = value; } }
    /// <summary>
    /// This stub drops its argument, whereas in Serenity the argument names the field that holds
    /// the display text for a foreign key.
    /// </summary>
    public class TextualFieldAttribute : Attribute { public TextualFieldAttribute(string value) { } }
    public class IdentityAttribute : Attribute { }
    public class NotNullAttribute : Attribute { }
    public class QuickSearchAttribute : Attribute { }
}

namespace Serenity.Data
{
    public class ConnectionKeyAttribute : Attribute
    {
        public string Value;
        public ConnectionKeyAttribute(string value) { Value = value; }
        public ConnectionKeyAttribute(Type rowType) { Value = rowType.GetCustomAttribute<ConnectionKeyAttribute>().Value; }
    }

    public class TwoLevelCachedAttribute : Attribute { }
    public interface IIdField { }
    public interface IIdRow { IIdField IdField { get; } }
    public interface INameRow { StringField NameField { get; } }
    public interface IEntity { }
    public interface IUnitOfWork { IDbConnection Connection { get; } }

    public class UnitOfWork : IUnitOfWork, IDisposable
    {
        private IDbTransaction transaction;
        public IDbConnection Connection { get; }
        public UnitOfWork(IDbConnection connection) { Connection = connection; transaction = connection.BeginTransaction(); }
        public void Commit() { transaction.Commit(); transaction = null; }
        public void Dispose() { transaction?.Rollback(); }
    }

    public static class SqlConnections
    {
        /// <summary>
        /// This stub always opens a MySqlConnection, whatever provider the configured connection
        /// string names, whereas Serenity picks the provider from that connection string's
        /// ProviderName.
        /// </summary>
        public static IDbConnection NewByKey(string key)
        {
            var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings[key].ConnectionString);
            connection.Open();
            return connection;
        }

        public static IDataReader Reader(this IDbConnection connection, string sql, List<object> args)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (var i = 0; i < args.Count; i++)
            {
                var p = command.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                command.Parameters.Add(p);
            }
            return command.ExecuteReader();
        }

        public static object Scalar(this IDbConnection connection, string sql, List<object> args)
        {
            using (var reader = connection.Reader(sql, args))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        // the rows name SQL Server objects ([dbo].[PN]); MariaDB quotes with backticks
        public static string Sql(string name) => name.Replace('[', '`').Replace(']', '`');
    }

    public abstract class Field
    {
        public string Name, Title, Column, Expression, Join, ForeignTable, ForeignColumn;
        public int Size, SortOrder;
        public bool Identity, NotNull, QuickSearch, Visible = true;
        public object DefaultValue;
        public Type ValueType;
        public PropertyInfo Property;

        public string Select => Expression ?? "T0.`" + Column + "`";
        public bool IsAssigned(Row row) => row.Values.ContainsKey(this);
        public object AsObject(Row row) => row.Values.TryGetValue(this, out var value) ? value : null;

        public void AsObject(Row row, object value)
        {
            var type = Nullable.GetUnderlyingType(ValueType) ?? ValueType;
            row.Values[this] = value == null || value is DBNull || (value is string s && s == "" && type != typeof(string)) ? null
                : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class GenericField<T> : Field where T : struct
    {
        public T? this[Row row] { get => (T?)AsObject(row); set => row.Values[this] = value; }
    }

    public class StringField : Field
    {
        public string this[Row row] { get => (string)AsObject(row); set => row.Values[this] = value; }
    }

    public class Int32Field : GenericField<int>, IIdField { }
    public class Int16Field : GenericField<short> { }
    public class SingleField : GenericField<float> { }
    public class DoubleField : GenericField<double> { }
    public class BooleanField : GenericField<bool> { }
    public class DateTimeField : GenericField<DateTime> { }

    public class RowFieldsBase
    {
        public string LocalTextPrefix, TableName, ConnectionKey, ReadPermission, DisplayName, InstanceName, LookupKey;
        public Type RowType;
        public List<Field> All = new List<Field>();
        public Field ByName(string name) => All.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

        public string From => "FROM " + TableName + " T0" + string.Concat(All.Where(f => f.Join != null)
            .Select(f => " LEFT JOIN " + f.ForeignTable + " " + f.Join + " ON " + f.Join + ".`" + f.ForeignColumn + "` = T0.`" + f.Column + "`"));

        public string SelectList => string.Join(", ", All.Select(f => f.Select + " AS `" + f.Name + "`"));

        public List<Row> Read(IDbConnection connection, string sql, List<object> args)
        {
            var rows = new List<Row>();
            using (var reader = connection.Reader(sql, args))
                while (reader.Read())
                {
                    var row = (Row)Activator.CreateInstance(RowType);
                    foreach (var field in All)
                        field.AsObject(row, reader[field.Name]);
                    rows.Add(row);
                }
            return rows;
        }
    }

    public static class RowFieldsExtensions
    {
        // reads the row's attributes into its fields, as Serenity does when a row type is first used
        public static T Init<T>(this T fields) where T : RowFieldsBase
        {
            var rowType = fields.RowType = typeof(T).DeclaringType;
            fields.TableName = SqlConnections.Sql(rowType.GetCustomAttribute<TableNameAttribute>().Name);
            fields.ConnectionKey = rowType.GetCustomAttribute<ConnectionKeyAttribute>()?.Value;
            // The permission is stored, but none of the handlers here read it. Serenity's list and
            // retrieve handlers refuse a caller who lacks this permission.
            fields.ReadPermission = rowType.GetCustomAttribute<ReadPermissionAttribute>()?.Permission;
            fields.DisplayName = rowType.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName;
            fields.InstanceName = rowType.GetCustomAttribute<InstanceNameAttribute>()?.Value;
            fields.LookupKey = rowType.GetCustomAttribute<LookupScriptAttribute>()?.Key;
            foreach (var member in typeof(T).GetFields().Where(m => typeof(Field).IsAssignableFrom(m.FieldType)))
            {
                var field = (Field)Activator.CreateInstance(member.FieldType);
                var p = field.Property = rowType.GetProperty(member.Name);
                field.Name = member.Name;
                field.ValueType = p.PropertyType;
                field.Title = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? member.Name;
                field.Column = p.GetCustomAttribute<ColumnAttribute>()?.Name ?? member.Name;
                field.Expression = p.GetCustomAttribute<ExpressionAttribute>() is ExpressionAttribute e ? SqlConnections.Sql(e.Value) : null;
                field.Size = p.GetCustomAttribute<SizeAttribute>()?.Value ?? 0;
                field.SortOrder = p.GetCustomAttribute<SortOrderAttribute>()?.Value ?? 0;
                field.Identity = p.IsDefined(typeof(IdentityAttribute));
                field.NotNull = p.IsDefined(typeof(NotNullAttribute));
                field.QuickSearch = p.IsDefined(typeof(QuickSearchAttribute));
                field.Visible = p.GetCustomAttribute<VisibleAttribute>()?.Value ?? true;
                field.DefaultValue = p.GetCustomAttribute<DefaultValueAttribute>()?.Value;
                if (p.GetCustomAttribute<ForeignKeyAttribute>() is ForeignKeyAttribute fk)
                {
                    field.ForeignTable = SqlConnections.Sql(fk.Table);
                    field.ForeignColumn = fk.Field;
                    field.Join = p.GetCustomAttribute<LeftJoinAttribute>()?.Alias;
                }
                member.SetValue(fields, field);
                fields.All.Add(field);
            }
            return fields;
        }
    }

    public abstract class Row
    {
        public readonly RowFieldsBase Table;
        public readonly Dictionary<Field, object> Values = new Dictionary<Field, object>();
        protected Row(RowFieldsBase fields) { Table = fields; }
        public Field IdField => (Field)((IIdRow)this).IdField;
        public Field NameField => (this as INameRow)?.NameField;
    }
}
