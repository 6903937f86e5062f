/*
 * Maps the ocupationevent table: identity, type, name, measurement unit and version columns, the
 * usual name and version groups, and a link to the occupation event type table. Unlike the other
 * event mappings here, this one has no default value column, so it yields five columns instead of
 * six.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class EventoOcupacaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "ocupationevent";

        public const string Identidade = "idocupationevent";
        public const string TipoEventoOcupacao = "idocupationeventtype";
        public const string Nome = "name";
        public const string UnidadeMedida = "measurementunit";
        public const string Version = "version";

        public EventoOcupacaoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Enumerated lazily by the base constructor's consumer. The third flag is on the
            // identity only and the fourth on the name only. Measurement unit is the single column
            // with the last flag false.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoEventoOcupacao, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(UnidadeMedida, DbType.Int32, false, false, false, false);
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
            // The column name matches TipoEventoOcupacaoTableMapping.Identidade, so one string
            // names both ends of the link.
            yield return new AssociationInfo(TipoEventoOcupacao, typeof(TipoEventoOcupacaoTableMapping), TipoEventoOcupacao, true);
        }
    }
}
