#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento
{
    /// <summary>
    /// Represents a <see cref="IndexedTableMapping"/> to use in an <see cref="IndexedRelationalMapping"/> that defines
    /// the "planning" database table.
    /// </summary>
    public sealed class PlanejamentoTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "planning";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String Identidade = "idplanning", Nome = "name", Version = "version";

        /// <summary>
        /// Initializes a new instance of the <see cref="PlanejamentoTableMapping"/> class.
        /// </summary>
        public PlanejamentoTableMapping() : base(TableName, ColumnsIterator(), ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// The root of the planning tables. It has no associations, so the constructor passes no
        /// association list.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        /// <summary>
        /// Only the name and version groups are registered. Unlike the micro-plan and service-order
        /// tables, no short name column is registered.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator() =>
            VersionedModelColumnGroup.AddVersionColumn(
                NamedModelColumnGroup.AddNameColumn(new TableMappingColumnGroups(), Nome), Version);
    }
}
