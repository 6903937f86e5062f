/*
 * Describes the operational contract table for the mapping layer: table name, typed columns,
 * associations, and the name and version column groups, all handed to the IndexedTableMapping base
 * by the constructor. Rows are keyed by idorderservice and idoperation, the only columns with true
 * in the third ColumnInfo argument. Beyond the fields it shares with the strategic and tactical
 * contract tables, it has applicationmap, a binary column. ReceitaContratoOperacionalTableMapping
 * points its two contract columns at this table's OrdemServico and Operacao constants, so renaming
 * them changes both mappings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;
using ModuloAtividade = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using ModuloPlanejamento = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato
{
    public sealed class ContratoOperacionalTableMapping : IndexedTableMapping
    {
        #region Fields

        /// <summary>
        /// Other mappings refer to OrdemServico and Operacao through these constants, while
        /// ReceitaContratoOperacionalDatabaseAdapter repeats the same strings as literals.
        /// </summary>
        public const string TableName = "operationalcontract";
        public const string OrdemServico = "idorderservice";
        public const string Operacao = "idoperation";
        public const string Nome = "name";
        public const string DataInicio = "startdate";
        public const string DataFim = "enddate";
        public const string EstaAberto = "isopen";
        public const string MapaAplicacao = "applicationmap";
        public const string Version = "version";

        #endregion

        #region Constructors

        public ContratoOperacionalTableMapping()
            : base(TableName, ColumnsIterator(), AssociationsIterator(), ColumnGroupsIterator())
        {
        }

        #endregion

        #region Methods

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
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

            yield return new ColumnInfo(
                Nome,
                DbType.String,
                false,
                true,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                DataInicio,
                DbType.Int64,
                false,
                false,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                DataFim,
                DbType.Int64,
                false,
                false,
                false,
                false,
                null,
                0);

            yield return new ColumnInfo(
                EstaAberto,
                DbType.Boolean,
                false,
                false,
                false,
                true,
                null,
                0);

            // The binary column has the same flags as the optional dates, with false in every
            // boolean position.
            yield return new ColumnInfo(
                MapaAplicacao,
                DbType.Binary,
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
        /// The Add calls return the groups to keep, hence the reassignment; this table contributes
        /// both a name column and a version column.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();
            groups = groups.AddNameColumn(Nome);
            groups = groups.AddVersionColumn(Version);
            return groups;
        }

        /// <summary>
        /// Both links are required: the service order goes to OrdemServicoTableMapping and the
        /// operation to OperacaoTableMapping, each by the same column name.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationsIterator()
        {
            yield return new AssociationInfo(OrdemServico, typeof(ModuloPlanejamento.OrdemServicoTableMapping), OrdemServico, isRequired: true);
            yield return new AssociationInfo(Operacao, typeof(ModuloAtividade.OperacaoTableMapping), Operacao, isRequired: true);
        }

        #endregion
    }
}
