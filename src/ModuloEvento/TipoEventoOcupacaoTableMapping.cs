/*
 * Describes the ocupationeventtype table to the data-mapping layer: the constructor passes the
 * base class the table name, four column definitions yielded lazily, and groups marking the name
 * and version columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento
{
    public sealed class TipoEventoOcupacaoTableMapping : IndexedTableMapping
    {
        public const String TableName = "ocupationeventtype";

        public const String Identidade = "idocupationeventtype";
        public const String Nome = "name";
        public const String Classificacao = "classification";
        public const String Version = "version";

        public TipoEventoOcupacaoTableMapping() : base(TableName, ColumnsIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Only this column sets the first flag and only the name column sets the second; every
            // column sets the last.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Classificacao, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // The groups reuse the column-list constants, so renaming one updates both places.
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }
    }
}
