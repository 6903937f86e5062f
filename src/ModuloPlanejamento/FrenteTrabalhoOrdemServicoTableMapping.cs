#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
using Solribex.Infrastructure.Database.DataMapping;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento
{
    /// <summary>
    /// Represents a <see cref="IndexedTableMapping"/> to use in an <see cref="IndexedRelationalMapping"/> that defines
    /// the "workfront_orderservice" database table.
    /// </summary>
    public sealed class FrenteTrabalhoOrdemServicoTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "workfront_orderservice";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String FrenteTrabalho = "idworkfront", OrdemServico = "idorderservice" , Version = "version";

        /// <summary>
        /// Initializes a new instance of the <see cref="FrenteTrabalhoOrdemServicoTableMapping"/> class.
        /// </summary>
        public FrenteTrabalhoOrdemServicoTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// Two key columns plus a version column, so this association row is versioned.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(FrenteTrabalho, DbType.Int32, true);
            yield return new ColumnInfo(OrdemServico, DbType.Int32, true);
            // Must be declared here because ColumnGroupsIterator registers this same column name
            // as the version column.
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        /// <summary>
        /// Marks "version" as the version column. The name has to match the column yielded in
        /// ColumnsIterator.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator() =>
            VersionedModelColumnGroup.AddVersionColumn(new TableMappingColumnGroups(), Version);

        /// <summary>
        /// Links the work front and the service-order columns to their owning tables.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The work front target is this class's own "idworkfront" constant, so it relies on
            // the work front table using the same key name.
            yield return new AssociationInfo(FrenteTrabalho, typeof(FrenteTrabalhoTableMapping),
                FrenteTrabalho, true);
            yield return new AssociationInfo(OrdemServico, typeof(OrdemServicoTableMapping),
                OrdemServicoTableMapping.Identidade, true);
        }
    }
}
