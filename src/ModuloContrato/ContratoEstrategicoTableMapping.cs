/*
 * Describes the strategic contract table for the mapping layer: its name, its columns with their
 * types, the foreign-key associations, and the name and version column groups. The constructor
 * hands the three iterators to the IndexedTableMapping base. The key is the pair idplanning and
 * idactivitytype, the only columns with true in the third ColumnInfo argument, and each of them
 * references another table. Start and end dates are Int64 columns, the form the contract adapters
 * use for Unix millisecond timestamps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;
using ModuloAtividade = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using ModuloPlanejamento = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato
{
    public sealed class ContratoEstrategicoTableMapping : IndexedTableMapping
    {
        #region Fields

        public const string TableName = "strategiccontract";
        public const string Planejamento = "idplanning";
        public const string TipoAtividade = "idactivitytype";
        public const string Nome = "name";
        public const string DataInicio = "startdate";
        public const string DataFim = "enddate";
        public const string EstaAberto = "isopen";
        public const string Version = "version";

        #endregion

        #region Constructors

        public ContratoEstrategicoTableMapping()
            : base(TableName, ColumnsIterator(), AssociationsIterator(), ColumnGroupsIterator())
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Columns are yielded in a fixed order with the identity columns first. The positional
        /// flags follow the tactical table's pattern, where the fourth flag is true exactly for the
        /// columns its adapter reads as non-nullable.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(
                Planejamento,
                DbType.Int32,
                true,
                false,
                false,
                true,
                null,
                0);

            yield return new ColumnInfo(
                TipoAtividade,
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
        /// Each Add call's result is assigned back, so the groups returned carry both the name
        /// column and the version column.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();
            groups = groups.AddNameColumn(Nome);
            groups = groups.AddVersionColumn(Version);
            return groups;
        }

        /// <summary>
        /// Both associations are required and pass this table's own column name as the other
        /// mapping's id name, so the referenced columns are named idplanning and idactivitytype as
        /// well.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationsIterator()
        {
            yield return new AssociationInfo(Planejamento, typeof(ModuloPlanejamento.PlanejamentoTableMapping), Planejamento, isRequired: true);
            yield return new AssociationInfo(TipoAtividade, typeof(ModuloAtividade.TipoAtividadeTableMapping), TipoAtividade, isRequired: true);
        }

        #endregion
    }
}
