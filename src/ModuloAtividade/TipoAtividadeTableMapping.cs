/*
 * Maps the activitytype table with an id, a name and a version, and registers name and version as
 * column groups.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class TipoAtividadeTableMapping : IndexedTableMapping
    {
        public const string TableName = "activitytype";
        public const string Identidade = "idactivitytype";
        public const string Nome = "name";
        public const string Version = "version";

        /// <summary>
        /// The table references no other table, so this uses the base constructor overload that
        /// takes no associations.
        /// </summary>
        public TipoAtividadeTableMapping() :
            base(TableName, ColumnsIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // idactivitytype is also the target column that AtividadeTableMapping names in its
            // association to this table.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }
    }
}
