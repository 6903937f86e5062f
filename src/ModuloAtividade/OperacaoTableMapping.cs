/*
 * Maps the operation table. An operation belongs to an activity through idactivity and has a name,
 * risk and prevention texts, and a version. Name and version are registered as column groups, and
 * the single association points idactivity at AtividadeTableMapping.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class OperacaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "operation";
        public const string Identidade = "idoperation";
        public const string Atividade = "idactivity";
        public const string Nome = "name";
        public const string Risco = "risk";
        public const string Prevencao = "prevention";
        public const string Version = "version";

        public OperacaoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true);
            // idactivity sets the last flag like the other reference columns here, while risk and
            // prevention clear every flag.
            yield return new ColumnInfo(Atividade, DbType.Int32, false, false, false, true);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true);
            yield return new ColumnInfo(Risco, DbType.String, false, false, false, false);
            yield return new ColumnInfo(Prevencao, DbType.String, false, false, false, false);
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
            // The table has only this one outgoing association; ImplementoOperacaoTableMapping and
            // ReceitaOperacaoTableMapping reach operations through idoperation.
            yield return new AssociationInfo(Atividade, typeof(AtividadeTableMapping), Atividade);
        }
    }
}
