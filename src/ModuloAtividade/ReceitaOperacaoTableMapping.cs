/*
 * Maps the recipe_operation link table, which pairs a recipe with an operation and has a version
 * column and no other data. Only the version group is registered. The associations point the two
 * link columns at ReceitaTableMapping and OperacaoTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class ReceitaOperacaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "recipe_operation";
        public const string Receita = "idrecipe";
        public const string Operacao = "idoperation";
        public const string Version = "version";

        public ReceitaOperacaoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Uses the same three-column layout as FrotaAtividadeTableMapping: two Int32 link
            // columns with the first and last flags set, then version.
            yield return new ColumnInfo(Receita, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Operacao, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // ReceitaTableMapping comes from the ModuloProduto infrastructure namespace imported
            // above, and idoperation equals OperacaoTableMapping.Identidade.
            yield return new AssociationInfo(Receita, typeof(ReceitaTableMapping), Receita);
            yield return new AssociationInfo(Operacao, typeof(OperacaoTableMapping), Operacao);
        }
    }
}
