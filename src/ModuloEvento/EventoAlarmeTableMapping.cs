/*
 * Describes the alarmevent table to the data-mapping layer: the table name, six typed columns, the
 * name and version column groups, and one link from the type column to the alarm event type table.
 * The constructor passes the output of three static builders to IndexedTableMapping. The public
 * constants let other code use the same column strings.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class EventoAlarmeTableMapping : IndexedTableMapping
    {
        public const string TableName = "alarmevent";

        public const string Identidade = "idalarmevent";
        public const string TipoEventoAlarme = "idalarmeventtype";
        public const string Nome = "name";
        public const string UnidadeMedida = "measurementunit";
        public const string ValorPadrao = "defaultvalue";
        public const string Version = "version";

        public EventoAlarmeTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// This is a lazy iterator, so it runs only when the base class enumerates it. Identidade
        /// is the only column with the third flag set, and Nome is the only one with the fourth.
        /// Measurement unit and default value are the only columns with the last flag false.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoEventoAlarme, DbType.Int32, false, false, false, true);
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
            // One column name serves both sides because it equals
            // TipoEventoAlarmeTableMapping.Identidade, "idalarmeventtype".
            yield return new AssociationInfo(TipoEventoAlarme, typeof(TipoEventoAlarmeTableMapping), TipoEventoAlarme, true);
        }
    }
}
