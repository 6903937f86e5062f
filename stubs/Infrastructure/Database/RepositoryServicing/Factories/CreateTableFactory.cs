// Stand-in for the framework's factory of the CREATE TABLE command, built from a model's table mapping.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Data;
using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class CreateTableFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ConnectionManager connectionManager,
    BuilderTemplate builderTemplate)
{
    public RepositoryCommand<Void> Create()
    {
        TableMapping mapping = tableMappingProvider.TableMapping;
        var definitions = mapping.Columns
            .Select(column => $"{builderTemplate.QuoteIdentifier(column.Name)} {SqlType(column)}{(column.IsRequired ? " NOT NULL" : "")}")
            .ToList();
        string[] keys = mapping.Columns.Where(column => column.PrimaryKey).Select(column => builderTemplate.QuoteIdentifier(column.Name)).ToArray();
        if (keys.Length > 0)
            definitions.Add($"PRIMARY KEY ({string.Join(", ", keys)})");
        foreach (AssociationInfo association in mapping.Associations)
        {
            var foreignMapping = (TableMapping)System.Activator.CreateInstance(association.ForeignTableMappingType);
            definitions.Add($"FOREIGN KEY ({builderTemplate.QuoteIdentifier(association.ColumnName)}) REFERENCES " +
                $"{builderTemplate.QuoteIdentifier(foreignMapping.TableName)} ({builderTemplate.QuoteIdentifier(association.ForeignColumnName)})");
        }

        string sql = $"CREATE TABLE {builderTemplate.QuoteIdentifier(mapping.TableName)} ({string.Join(", ", definitions)})";
        return new SqlRepositoryCommand<Void>(connectionManager, _ => (sql, []));
    }

    private static string SqlType(ColumnInfo column) => column.Type switch
    {
        DbType.String => column.Size > 0 ? $"VARCHAR({column.Size})" : "TEXT",
        DbType.Boolean or DbType.Int16 or DbType.Int32 or DbType.Int64 => "INTEGER",
        DbType.Single or DbType.Double => "REAL",
        DbType.Binary => "BLOB",
        _ => throw new System.NotSupportedException($"No SQLite type for {column.Type}."),
    };
}
