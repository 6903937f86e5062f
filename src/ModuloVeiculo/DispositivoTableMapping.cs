/*
 * Describes the device table, which has an id, a name, company and work-front references and a
 * version counter. The constructor passes three things to the IndexedTableMapping base: the
 * columns, the associations to the company and work-front mappings, and the column groups that
 * mark which column holds the name and which holds the version.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo
{
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class DispositivoTableMapping : IndexedTableMapping
    {
        public const string TableName = "device";
        public const string Identidade = "iddevice";
        public const string Nome = "name";
        public const string Empresa = "idcompany";
        public const string FrenteTrabalho = "idworkfront";
        public const string Version = "version";

        public DispositivoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Identidade and Nome pass true as the sixth argument and FrenteTrabalho passes false,
            // while Empresa and Version rely on the short constructor's defaults.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true, null, 0);
            // Nome is the only column here whose second argument is true, and it is the same
            // column that AddNameColumn registers below.
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true, null, 0);
            yield return new ColumnInfo(Empresa, DbType.Int32);
            yield return new ColumnInfo(FrenteTrabalho, DbType.Int32, false, false, false, false, null, 0);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // The names given here refer to columns yielded by ColumnsIterator; FrotaTableMapping
            // and VeiculoTableMapping use the same name and version grouping.
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The ModuloEmpresa mappings are written with full names because this file has no
            // using for that namespace.
            yield return new AssociationInfo(Empresa, typeof(Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.EmpresaTableMapping), Empresa, true);
            yield return new AssociationInfo(FrenteTrabalho, typeof(Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.FrenteTrabalhoTableMapping), FrenteTrabalho, true);
        }
    }
}
