/*
 * Describes the implement checklist item table to the data-mapping layer. The IndexedTableMapping
 * base constructor receives four columns, one association to the parent checklist table, and the
 * name and version column groups.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist
{

using Solribex.Infrastructure.Database.DataMapping;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Table layout for the items of implement checklists. Each item belongs to one checklist and has its
/// own id key, a name and a version column for optimistic locking.
/// </summary>
public sealed class ItemChecklistImplementoTableMapping : IndexedTableMapping
{
    public const string TableName = "implementchecklistitem";

    public const string Identidade = "idimplementchecklistitem";

    /// <summary>
    /// Reuses the parent's key name, so the foreign-key column here is also called
    /// idimplementchecklist, and renaming the parent key renames it too.
    /// </summary>
    public const string ChecklistImplemento = ChecklistImplementoTableMapping.Identidade;

    public const string Nome = "name";

    public const string Version = "version";

    /// <summary>
    /// The three iterators are static because a constructor initializer cannot reach instance
    /// members.
    /// </summary>
    public ItemChecklistImplementoTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
    {
    }

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
        // Columns run item key, parent key, name, version; the adapter's parameter and reader
        // names must equal these strings.
        yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
        yield return new ColumnInfo(ChecklistImplemento, DbType.Int32, false, false, false, true);
        yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
        yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
    }

    private static TableMappingColumnGroups ColumnGroupsIterator()
    {
        return new TableMappingColumnGroups().AddNameColumn(Nome).AddVersionColumn(Version);
    }

    private static IEnumerable<AssociationInfo> AssociationIterator()
    {
        // Links the foreign-key column to the key of ChecklistImplementoTableMapping, naming the
        // parent by its mapping type.
        yield return new AssociationInfo(ChecklistImplemento, typeof(ChecklistImplementoTableMapping), ChecklistImplementoTableMapping.Identidade);
    }
}

}
