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
    /// the "microplanning" database table.
    /// </summary>
    public sealed class MicroPlanejamentoTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "microplanning"; 
        
        /// <summary>
        /// The columns names.
        /// </summary>
        public const String Identidade = "idmicroplanning", Planejamento = "idplanning", Nome = "name", NomeCurto = "shortname",
            Version = "version";

        /// <summary>
        /// Initializes a new instance of the <see cref="MicroPlanejamentoTableMapping"/> class.
        /// </summary>
        public MicroPlanejamentoTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// The name and short name are mapped alike; the short name spells out the two default
        /// flags. Keep each list in step with the column groups below.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true);
            // References the parent planning row. The link to it is declared in
            // AssociationIterator.
            yield return new ColumnInfo(Planejamento, DbType.Int32);
            yield return new ColumnInfo(Nome, DbType.String, false, true);
            yield return new ColumnInfo(NomeCurto, DbType.String, false, true, false, false);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        /// <summary>
        /// Registers "name" as the name column, "shortname" as the short name column and "version"
        /// as the version column. Each must also appear in ColumnsIterator.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator() =>
            VersionedModelColumnGroup.AddVersionColumn(
                NamedModelColumnGroup.AddNameColumn(new TableMappingColumnGroups(), Nome)
                    .AddShortNameColumn(NomeCurto), Version);

        /// <summary>
        /// Each micro-plan belongs to one planning row through "idplanning".
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(Planejamento, typeof(PlanejamentoTableMapping),
                PlanejamentoTableMapping.Identidade, true);
        }
    }
}
