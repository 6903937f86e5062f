/*
 * Maps the implementtype table that TipoImplementoDatabaseAdapter reads and writes: an id, a name,
 * an optional checklist reference and a version. Name and version are grouped, and
 * idimplementchecklist is associated with ChecklistImplementoTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class TipoImplementoTableMapping : IndexedTableMapping
    {
        public const string TableName = "implementtype";
        public const string Identidade = "idimplementtype";
        public const string Nome = "name";
        public const string ChecklistImplemento = "idimplementchecklist";
        public const string Version = "version";

        public TipoImplementoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            // The checklist column clears every flag; the adapter reads it with GetNullableInt32
            // and writes null when the type has no checklist.
            yield return new ColumnInfo(ChecklistImplemento, DbType.Int32, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The target mapping is fully qualified because its ModuloChecklist infrastructure
            // namespace is not among this file's using directives.
            yield return new AssociationInfo(ChecklistImplemento, typeof(Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.ChecklistImplementoTableMapping), ChecklistImplemento);
        }
    }
}
