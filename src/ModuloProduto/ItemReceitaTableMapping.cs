using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto
{
    /// <summary>
    /// Table mapping for recipe items: one row per product of a recipe, keyed by the recipe and the
    /// product together, with the product's concentration. Items are written with their recipe and
    /// carry no version of their own.
    /// </summary>
    public sealed class ItemReceitaTableMapping : IndexedTableMapping
    {
        public const string TableName = "recipe_product";
        public const string Receita = ReceitaTableMapping.Identidade;
        public const string Produto = ProdutoTableMapping.Identidade;
        public const string Concentracao = "concentration";

        public ItemReceitaTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Receita, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Produto, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Concentracao, DbType.Single, false, false, false, true);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(Receita, typeof(ReceitaTableMapping), ReceitaTableMapping.Identidade, true);
            yield return new AssociationInfo(Produto, typeof(ProdutoTableMapping), ProdutoTableMapping.Identidade, true);
        }
    }
}
