/*
 * Maps the fleet_activity link table, which pairs a fleet with an activity and carries a version
 * column. It has no name column, so only the version group is registered. Its two associations
 * point the fleet column at FrotaTableMapping and the activity column at AtividadeTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class FrotaAtividadeTableMapping : IndexedTableMapping
    {
        public const string TableName = "fleet_activity";
        public const string Frota = "idfleet";
        public const string Atividade = "idactivity";
        public const string Version = "version";

        public FrotaAtividadeTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both link columns set the first flag, which the entity tables here set only on their
            // single id column.
            yield return new ColumnInfo(Frota, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Atividade, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(Frota, typeof(FrotaTableMapping), Frota);
            // idactivity equals AtividadeTableMapping.Identidade, so each row refers to an
            // activity through its id column.
            yield return new AssociationInfo(Atividade, typeof(AtividadeTableMapping), Atividade);
        }
    }
}
