/*
 * Describes the "app" table to the data-mapping layer. It has three columns, an Int32 identity, a
 * string name and an Int32 version, which go to the IndexedTableMapping base together with a
 * column-group set that marks which columns hold the name and the version.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{

using Solribex.Infrastructure.Database.DataMapping;
using System;
using System.Collections.Generic;
using System.Data;

public sealed class AplicativoTableMapping : IndexedTableMapping
{
    public const string TableName = "app";

    public const string Identidade = "idapp";

    public const string Nome = "name";

    public const string Version = "version";

    public AplicativoTableMapping() : base(TableName, ColumnsIterator(), ColumnGroupsIterator())
    {
    }

    private static IEnumerable<ColumnInfo> ColumnsIterator()
    {
        // Identidade is the only column here with the first flag set, while the association
        // mappings set it on both key columns.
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
