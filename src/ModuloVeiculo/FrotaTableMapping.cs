/*
 * Describes the fleet table, which has an Int32 id, a name, a reference to a vehicle checklist and
 * a version. The checklist is linked through an association, and the column groups mark the name
 * and version columns. Vehicles and the fleet_responsible join table point back here through the
 * idfleet column.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo
{
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class FrotaTableMapping : IndexedTableMapping
    {
        public const string TableName = "fleet";
        public const string Identidade = "idfleet";
        public const string Nome = "name";
        public const string ChecklistVeiculo = "idvehiclechecklist";
        public const string Version = "version";

        public FrotaTableMapping()
            : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true, null, 0);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true, null, 0);
            // ChecklistVeiculo uses the long constructor with every flag false, the same form as
            // the work-front references in the device and vehicle tables.
            yield return new ColumnInfo(ChecklistVeiculo, DbType.Int32, false, false, false, false, null, 0);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // This is the table's only association, and its mapping comes from the ModuloChecklist
            // namespace imported above.
            yield return new AssociationInfo(ChecklistVeiculo, typeof(ChecklistVeiculoTableMapping), ChecklistVeiculo, true);
        }
    }
}
