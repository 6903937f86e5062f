/*
 * Describes the tactical contract table for the mapping layer. It has the same shape as the
 * strategic contract table but is keyed by idmicroplanning and idactivity. The constructor passes
 * the column, association and column-group iterators to the IndexedTableMapping base.
 * ContratoTaticoDatabaseAdapter reads and writes these same column names as string literals, so a
 * rename here must be repeated there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;
using ModuloAtividade = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade;
using ModuloPlanejamento = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato
{
    public sealed class ContratoTaticoTableMapping : IndexedTableMapping
    {
        #region Fields

        public const string TableName = "tacticalcontract";
        public const string MicroPlanejamento = "idmicroplanning";
        public const string Atividade = "idactivity";
        public const string Nome = "name";
        public const string DataInicio = "startdate";
        public const string DataFim = "enddate";
        public const string EstaAberto = "isopen";
        public const string Version = "version";

        #endregion

        #region Constructors

        public ContratoTaticoTableMapping()
            : base(TableName, ColumnsIterator(), AssociationsIterator(), ColumnGroupsIterator())
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The fourth flag is true for the ids, isopen and version, and false for name and the
        /// dates. Those false ones are exactly the columns the adapter reads through null-aware
        /// calls.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(
                MicroPlanejamento,
                DbType.Int32,
                true,
                false,
                false,
                true,
                null,
                0);

            yield return new ColumnInfo(
                Atividade,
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

            // startdate and enddate are Int64 because the adapter writes them as Unix
            // milliseconds, and an unset date is stored as null.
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
        /// The returned groups are reassigned after each Add, so both the name and the version
        /// registrations survive.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();
            groups = groups.AddNameColumn(Nome);
            groups = groups.AddVersionColumn(Version);
            return groups;
        }

        /// <summary>
        /// Both foreign keys are required: idmicroplanning refers to MicroPlanejamentoTableMapping
        /// and idactivity to AtividadeTableMapping, each by the same column name.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationsIterator()
        {
            yield return new AssociationInfo(MicroPlanejamento, typeof(ModuloPlanejamento.MicroPlanejamentoTableMapping), MicroPlanejamento, isRequired: true);
            yield return new AssociationInfo(Atividade, typeof(ModuloAtividade.AtividadeTableMapping), Atividade, isRequired: true);
        }

        #endregion
    }
}
