namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal {
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class TalhaoTableMapping : IndexedTableMapping {
        public const string TableName = "field";

        public const string Identidade = "idfield";

        public const string Bloco = "idsector";

        public const string Nome = "name";

        public const string Area = "area";

        public const string Contorno = "boundary";

        public const string Version = "version";

        public TalhaoTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator(),
                ColumnGroupsIterator()) {}

        private static IEnumerable<ColumnInfo> ColumnsIterator() {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Bloco, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Area, DbType.Double, false, false, false, false);
            yield return new ColumnInfo(Contorno, DbType.Binary, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator() {
            return
                new TableMappingColumnGroups().
                    AddNameColumn(Nome).
                    AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator() {
            yield return new AssociationInfo(Bloco, typeof(BlocoTableMapping), Bloco, true);
        }
    }
}
