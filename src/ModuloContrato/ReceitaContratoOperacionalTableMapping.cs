/*
 * Describes the table that links recipes to operational contracts and holds per-link data: the
 * controller number, dosage and product total. The key has three columns, idrecipe, idorderservice
 * and idoperation, all with true in the third ColumnInfo argument. Associations tie idrecipe to
 * the recipe table and the other two columns to the operational contract table. Only a version
 * group is registered, since the table has no name column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;
using ModuloProduto = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato
{
    public sealed class ReceitaContratoOperacionalTableMapping : IndexedTableMapping
    {
        #region Fields

        /// <summary>
        /// These names must equal the literals in ReceitaContratoOperacionalDatabaseAdapter, which
        /// reads and binds each column by these strings.
        /// </summary>
        public const string TableName = "recipe_operationalcontract";
        public const string Receita = "idrecipe";
        public const string OrdemServico = "idorderservice";
        public const string Operacao = "idoperation";
        public const string NumeroControlador = "controlling_number";
        public const string Dosagem = "dosage";
        public const string TotalProduto = "total_product";
        public const string Version = "version";

        #endregion

        #region Constructors

        public ReceitaContratoOperacionalTableMapping()
            : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        #endregion

        #region Methods

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Column order follows the identity's order in the adapter: recipe, then service
            // order, then operation.
            yield return new ColumnInfo(
                Receita,
                DbType.Int32,
                true,
                false,
                false,
                true,
                null,
                0);

            yield return new ColumnInfo(
                OrdemServico,
                DbType.Int32,
                true,
                false,
                false,
                true,
                null,
                0);

            yield return new ColumnInfo(
                Operacao,
                DbType.Int32,
                true,
                false,
                false,
                true,
                null,
                0);

            // The three data columns are optional, matching the nullable reads in the adapter:
            // Int16 for the controller number, and Double for dosage and total.
            yield return new ColumnInfo(
                NumeroControlador,
                DbType.Int16,
                false,
                false,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                Dosagem,
                DbType.Double,
                false,
                false,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                TotalProduto,
                DbType.Double,
                false,
                false,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                Version,
                DbType.Int32,
                false,
                false,
                false,
                true,
                null,
                0);
        }

        /// <summary>
        /// Two associations target the same ContratoOperacionalTableMapping, one per key column.
        /// They name the target columns through its constants, so the pair idorderservice and
        /// idoperation follows the contract table's composite key.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(
                thisColumn: Receita,
                otherTableMappingType: typeof(ModuloProduto.ReceitaTableMapping),
                otherIdName: Receita,
                isRequired: true);

            yield return new AssociationInfo(
                thisColumn: OrdemServico,
                otherTableMappingType: typeof(ContratoOperacionalTableMapping),
                otherIdName: ContratoOperacionalTableMapping.OrdemServico,
                isRequired: true);

            yield return new AssociationInfo(
                thisColumn: Operacao,
                otherTableMappingType: typeof(ContratoOperacionalTableMapping),
                otherIdName: ContratoOperacionalTableMapping.Operacao,
                isRequired: true);
        }

        /// <summary>
        /// Unlike the contract tables there is no name group. The reassignment keeps the groups
        /// value that AddVersionColumn returns.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();
            groups = groups.AddVersionColumn(Version);
            return groups;
        }

        #endregion
    }
}
