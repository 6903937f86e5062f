/*
 * Describes the recipe_mission table by passing eight columns, associations to the recipe and
 * mission mappings, and a version column group to the IndexedTableMapping constructor.
 * ReceitaMissaoDatabaseAdapter reads and writes rows through these constants.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao
{
    public sealed class ReceitaMissaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "recipe_mission";
        public const string Receita = "idrecipe";
        public const string OrdemServico = "idorderservice";
        public const string Operacao = "idoperation";
        public const string Talhao = "idfield";
        public const string NumeroControlador = "controlling_number";
        public const string Dosagem = "dosage";
        public const string TotalProduto = "total_product";
        public const string Version = "version";

        public ReceitaMissaoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The four id columns share the flag set given to identity columns in the other
            // mappings, and they match the four parameters of the adapter's identity overload.
            // controlling_number, dosage and total_product are the only columns with the fourth
            // flag cleared, and they are the ones the adapter reads as nullable.
            return new[]
            {
                new ColumnInfo(Receita, DbType.Int32, true, false, false, true, null, 0),
                new ColumnInfo(OrdemServico, DbType.Int32, true, false, false, true, null, 0),
                new ColumnInfo(Operacao, DbType.Int32, true, false, false, true, null, 0),
                new ColumnInfo(Talhao, DbType.Int32, true, false, false, true, null, 0),
                new ColumnInfo(NumeroControlador, DbType.Int16, false, false, false, false, null, 0),
                new ColumnInfo(Dosagem, DbType.Double, false, false, false, false, null, 0),
                new ColumnInfo(TotalProduto, DbType.Double, false, false, false, false, null, 0),
                new ColumnInfo(Version, DbType.Int32, false, false, false, true, null, 0)
            };
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The mission key is three columns, so it takes three associations to
            // MissaoTableMapping, one per column, each passing the same name first and third.
            // These names match the ones MissaoDatabaseAdapter writes.
            return new[]
            {
                new AssociationInfo(Receita, typeof(ReceitaTableMapping), Receita),
                new AssociationInfo(OrdemServico, typeof(MissaoTableMapping), OrdemServico),
                new AssociationInfo(Operacao, typeof(MissaoTableMapping), Operacao),
                new AssociationInfo(Talhao, typeof(MissaoTableMapping), Talhao)
            };
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // This mapping registers only a version group; unlike the sector and farm mappings, it
            // has no name column to add.
            return VersionedModelColumnGroup.AddVersionColumn(new TableMappingColumnGroups(), Version);
        }
    }
}
