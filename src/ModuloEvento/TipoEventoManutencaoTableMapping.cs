/*
 * Maps the maintenanceeventtype table: identity, name and version columns plus their name and
 * version groups. It takes the association-free base constructor. The identity column string is
 * what EventoManutencaoTableMapping points its type association at.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class TipoEventoManutencaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "maintenanceeventtype";

        public const string Identidade = "idmaintenanceeventtype";
        public const string Nome = "name";
        public const string Version = "version";

        public TipoEventoManutencaoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                ColumnGroupsIterator())
        {
        }
        /// <summary>
        /// Flags follow the event tables: the third is set only for Identidade, the fourth only for
        /// Nome, and the last for all three.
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
