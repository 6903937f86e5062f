// Stand-in for the framework's table mapping base class, in the constructor forms the mappings use.
namespace Solribex.Infrastructure.Database.DataMapping;

using System.Collections.Generic;

public abstract class IndexedTableMapping : TableMapping, AssociationMapping
{
    protected IndexedTableMapping(string tableName, IEnumerable<ColumnInfo> columns)
        : base(tableName, columns, null, null)
    {
    }

    protected IndexedTableMapping(string tableName, IEnumerable<ColumnInfo> columns, IEnumerable<AssociationInfo> associations)
        : base(tableName, columns, associations, null)
    {
    }

    protected IndexedTableMapping(string tableName, IEnumerable<ColumnInfo> columns, TableMappingColumnGroups columnGroups)
        : base(tableName, columns, null, columnGroups)
    {
    }

    protected IndexedTableMapping(string tableName, IEnumerable<ColumnInfo> columns, IEnumerable<AssociationInfo> associations,
        TableMappingColumnGroups columnGroups)
        : base(tableName, columns, associations, columnGroups)
    {
    }

    public IEnumerable<AssociationInfo> GetAssociations() => this.Associations;
}
