/*
 * Maps the expenseevent table: six columns with their DbTypes and flags, name and version groups,
 * and an association from the expense type column to the expense event type table.
 * IndexedTableMapping receives all three parts through the constructor. The constants expose each
 * column string to callers that build or read rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class EventoGastoTableMapping : IndexedTableMapping
    {
        public const string TableName = "expenseevent";

        public const string Identidade = "idexpenseevent";
        public const string TipoEventoGasto = "idexpenseeventtype";
        public const string Nome = "name";
        public const string UnidadeMedida = "measurementunit";
        public const string ValorPadrao = "defaultvalue";
        public const string Version = "version";

        public EventoGastoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// Nothing here runs until the base enumerates it. The third flag is set only on Identidade
        /// and the fourth only on Nome. The last flag is false only for measurement unit and
        /// default value, and default value is stored as a 32-bit Single.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoEventoGasto, DbType.Int32,  false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(UnidadeMedida, DbType.Int32, false, false, false, false);
            yield return new ColumnInfo(ValorPadrao, DbType.Single, false, false, false, false);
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
            // The type column keeps the same name in the referenced table, where it is
            // TipoEventoGastoTableMapping.Identidade.
            yield return new AssociationInfo(TipoEventoGasto, typeof(TipoEventoGastoTableMapping), TipoEventoGasto, true);
        }
    }
}
