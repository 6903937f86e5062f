/*
 * Maps the implement table. Each implement has an id, a type, a name, a company, a manufacturer,
 * width, leeway time and a version. Name and version form the column groups. The associations tie
 * idimplementtype to TipoImplementoTableMapping and idcompany to EmpresaTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class ImplementoTableMapping : IndexedTableMapping
    {
        public const string TableName = "implement";
        public const string TipoImplemento = "idimplementtype";
        public const string Identidade = "idimplement";
        public const string Nome = "name";
        public const string Empresa = "idcompany";
        public const string Fabricante = "manufacturer";
        public const string Largura = "width";
        public const string TempoManobra = "leewaytime";
        public const string Version = "version";

        public ImplementoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The order of these yields, not the order of the constants above, is the column order
            // the base constructor receives; Identidade comes first here although TipoImplemento
            // is declared first.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoImplemento, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Empresa, DbType.Int32, false, false, false, true);
            // This is the only column in these mappings that is given two extra arguments, null
            // and 255.
            yield return new ColumnInfo(Fabricante, DbType.String, false, false, false, false, null, 255);
            // Width and leeway time are Single and clear every flag, like the RPM and speed
            // columns of ImplementoOperacaoTableMapping.
            yield return new ColumnInfo(Largura, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(TempoManobra, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // idimplementtype equals TipoImplementoTableMapping.Identidade, the id column that
            // TipoImplementoDatabaseAdapter reads and writes.
            yield return new AssociationInfo(TipoImplemento, typeof(TipoImplementoTableMapping), TipoImplemento);
            yield return new AssociationInfo(Empresa, typeof(EmpresaTableMapping), Empresa);
        }
    }
}
