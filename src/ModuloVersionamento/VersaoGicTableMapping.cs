/*
 * Describes the gicversion table, which holds the stored version text and its last update time and
 * has no associations or column groups.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento
{
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class VersaoGicTableMapping : IndexedTableMapping
    {
        public const string TableName = "gicversion";
        public const string Valor = "value";
        public const string UltimaAtualizacao = "lastupdate";

        public VersaoGicTableMapping() :
            base(TableName, ColumnsIterator())
        {

        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // value takes the key-style arguments that id columns use elsewhere, with a last
            // argument of 255.
            yield return new ColumnInfo(Valor, DbType.String, true, false, false, true, null, 255);
            // RestaurarVersaoQuery orders by this column to find the newest row.
            yield return new ColumnInfo(UltimaAtualizacao, DbType.Int64);
        }
    }
}
