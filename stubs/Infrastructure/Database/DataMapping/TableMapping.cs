// Stand-in for the framework's table mapping.
namespace Solribex.Infrastructure.Database.DataMapping;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A table: its name, its columns, its associations and the columns that play the name, short-name
/// and version roles.
/// </summary>
public abstract class TableMapping(string tableName, IEnumerable<ColumnInfo> columns, IEnumerable<AssociationInfo> associations,
    TableMappingColumnGroups columnGroups)
{
    public string TableName { get; } = tableName;

    public IReadOnlyList<ColumnInfo> Columns { get; } = columns.ToArray();

    public IReadOnlyList<AssociationInfo> Associations { get; } = (associations ?? []).ToArray();

    public TableMappingColumnGroups ColumnGroups { get; } = columnGroups ?? new TableMappingColumnGroups();
}
