/*
 * Maps the orderservice table. The constructor gives the base class the table name, six column
 * descriptors, one association and a column-group set. The Int32 MicroPlanejamento column is tied
 * to the microplanning mapping's identity column. The name, short name and version columns are
 * also registered in the group set. The layout follows MicroPlanejamentoTableMapping, with an
 * added Int64 creation-date column.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Domain.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataMapping;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento
{
    /// <summary>
    /// Represents a <see cref="IndexedTableMapping"/> to use in an <see cref="IndexedRelationalMapping"/> that defines
    /// the "orderservice" database table.
    /// </summary>
    public sealed class OrdemServicoTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "orderservice";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String Identidade = "idorderservice", MicroPlanejamento = "idmicroplanning", Nome = "name", NomeCurto = "shortname",
            DataCriacao = "datecreate", Version = "version";

        /// <summary>
        /// Initializes a new instance of the <see cref="OrdemServicoTableMapping"/> class.
        /// </summary>
        public OrdemServicoTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(),
            ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true);
            yield return new ColumnInfo(MicroPlanejamento, DbType.Int32);
            yield return new ColumnInfo(Nome, DbType.String, false, true);
            yield return new ColumnInfo(NomeCurto, DbType.String, false, true, false, false);
            // The creation date is stored as an Int64 and passes all four flags as false
            // explicitly, while the identity column above sets the first flag to true.
            yield return new ColumnInfo(DataCriacao, DbType.Int64, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        /// <summary>
        /// The result of AddNameColumn is chained into AddShortNameColumn, and that result into
        /// AddVersionColumn, so all three entries end up in one group set.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator() =>
            VersionedModelColumnGroup.AddVersionColumn(
                NamedModelColumnGroup.AddNameColumn(new TableMappingColumnGroups(), Nome)
                    .AddShortNameColumn(NomeCurto), Version);

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(MicroPlanejamento, typeof(MicroPlanejamentoTableMapping),
                MicroPlanejamentoTableMapping.Identidade, true);
        }
    }
}
