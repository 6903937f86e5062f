/*
 * Describes the activity table to the data-mapping layer: five Int32 and String columns with their
 * flags, the name and version column groups, and two associations. All three parts come from
 * static iterators handed to the IndexedTableMapping base constructor. The associations link the
 * activity type column to TipoAtividadeTableMapping and the app column to AplicativoTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class AtividadeTableMapping : IndexedTableMapping
    {
        public const string TableName = "activity";
        public const string Identidade = "idactivity";
        public const string TipoAtividade = "idactivitytype";
        public const string Nome = "name";
        public const string Aplicativo = "idapp";
        public const string Version = "version";

        public AtividadeTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Only idactivity sets the first flag and only name sets the second; all five columns
            // set the last flag.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(TipoAtividade, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Aplicativo, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // Name and version are registered as groups, as in the other tables here that have a
            // name column.
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // Each association gives the local column, the target mapping and the target column;
            // idactivitytype equals TipoAtividadeTableMapping.Identidade, the id column of the
            // activity type table.
            yield return new AssociationInfo(TipoAtividade, typeof(TipoAtividadeTableMapping), TipoAtividade);
            yield return new AssociationInfo(Aplicativo, typeof(AplicativoTableMapping), Aplicativo);
        }
    }
}
