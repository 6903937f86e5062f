/*
 * Describes the expenseeventtype table: an integer identity, a string name and an integer version,
 * with the name and version column groups and no associations. The Identidade constant is the same
 * string that EventoGastoTableMapping uses as its foreign column.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class TipoEventoGastoTableMapping : IndexedTableMapping
    {
        public const string TableName = "expenseeventtype";

        public const string Identidade = "idexpenseeventtype";
        public const string Nome = "name";
        public const string Version = "version";

        public TipoEventoGastoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                ColumnGroupsIterator())
        {
        }
        /// <summary>
        /// Lazily yielded, with the third flag on the identity alone and the fourth on the name
        /// alone. The last flag is set on every column.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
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
