namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist
{

using Solribex.Infrastructure.Database.DataMapping;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Table layout for implement checklists, with an id key, a name and a version column for optimistic
/// locking. Its items point back to this table through idimplementchecklist.
/// </summary>
public sealed class ChecklistImplementoTableMapping : IndexedTableMapping
{
    public const string TableName = "implementchecklist";

    public const string Identidade = "idimplementchecklist";

    public const string Nome = "name";

    public const string Version = "version";

    public ChecklistImplementoTableMapping() : base(TableName, ColumnsIterator(), ColumnGroupsIterator())
    {
    }

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
        yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
        yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
        yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
    }

    private static TableMappingColumnGroups ColumnGroupsIterator()
    {
        return new TableMappingColumnGroups().AddNameColumn(Nome).AddVersionColumn(Version);
    }
}

}
