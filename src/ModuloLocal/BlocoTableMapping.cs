/*
 * Maps the sector table by passing six columns, a link from idfarm to the farm mapping, and column
 * groups for the name and version columns to the IndexedTableMapping constructor. The columns come
 * from an array, so the base receives them in the order written.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal
{
    public sealed class BlocoTableMapping : IndexedTableMapping
    {
        public const string TableName = "sector";
        public const string Identidade = "idsector";
        public const string Fazenda = "idfarm";
        public const string Nome = "name";
        public const string Area = "area";
        public const string Contorno = "boundary";
        public const string Version = "version";

        public BlocoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Only idsector has the first flag set, and only name has the second flag set. Area
            // and boundary are the only columns with the fourth flag cleared; boundary is raw
            // Binary and area a Double.
            return new[]
            {
                new ColumnInfo(Identidade, DbType.Int32, true, false, false, true, null, 0),
                new ColumnInfo(Fazenda, DbType.Int32, false, false, false, true, null, 0),
                new ColumnInfo(Nome, DbType.String, false, true, false, true, null, 0),
                new ColumnInfo(Area, DbType.Double, false, false, false, false, null, 0),
                new ColumnInfo(Contorno, DbType.Binary, false, false, false, false, null, 0),
                new ColumnInfo(Version, DbType.Int32, false, false, false, true, null, 0)
            };
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // AddNameColumn runs first on a fresh TableMappingColumnGroups, and its result goes
            // into AddVersionColumn. The groups therefore refer to the Nome and Version columns
            // listed above.
            return VersionedModelColumnGroup.AddVersionColumn(
                NamedModelColumnGroup.AddNameColumn(new TableMappingColumnGroups(), Nome),
                Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // idfarm points at FazendaTableMapping, whose Identidade constant holds the same name.
            yield return new AssociationInfo(Fazenda, typeof(FazendaTableMapping), Fazenda);
        }
    }
}
