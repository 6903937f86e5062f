using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto
{
    /// <summary>
    /// Table mapping for products. Each product has a type and a unit, and recipe items point
    /// back to this table through idproduct.
    /// </summary>
    public sealed class ProdutoTableMapping : IndexedTableMapping
    {
        public const string TableName = "product";
        public const string Identidade = "idproduct";
        public const string TipoProduto = TipoProdutoTableMapping.Identidade;
        public const string Nome = "name";
        public const string Unidade = "unit";
        public const string Version = "version";

        public ProdutoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoProduto, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Unidade, DbType.String, false, false, false, true);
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
            // The product type foreign key uses the same column name on both sides.
            yield return new AssociationInfo(TipoProduto, typeof(TipoProdutoTableMapping), TipoProdutoTableMapping.Identidade, true);
        }
    }
}
