/*
 * Maps the implement_operation table, which links an implement to an operation and stores settings
 * for that pair. The settings are minimum and maximum RPM and speed, given once for transfer and
 * once for work, plus the text column implement_recommencation. The two id columns set the first
 * flag and are associated with the implement and operation tables. The settings columns are Single
 * or String and clear every flag. TipoImplementoAtividadeTableMapping uses the same settings
 * columns, keyed by implement type and activity instead.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class ImplementoOperacaoTableMapping : IndexedTableMapping
    {
        public const string TableName = "implement_operation";
        public const string Implemento = "idimplement";
        public const string Operacao = "idoperation";
        public const string RpmMinimoTranslado = "minimumrpmtransfer";
        public const string RpmMaximoTranslado = "maximumrpmtransfer";
        public const string VelocidadeMinimaTranslado = "minimumspeedtransfer";
        public const string VelocidadeMaximaTranslado = "maximumspeedtransfer";
        public const string RpmMinimoTrabalho = "minimumrpmwork";
        public const string RpmMaximoTrabalho = "maximumrpmwork";
        public const string VelocidadeMinimaTrabalho = "minimumspeedwork";
        public const string VelocidadeMaximaTrabalho = "maximumspeedwork";
        public const string RecomencaoImplemento = "implement_recommencation";
        public const string Version = "version";

        public ImplementoOperacaoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both id columns set the first flag, as the id column does in ImplementoTableMapping
            // and OperacaoTableMapping.
            yield return new ColumnInfo(Implemento, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Operacao, DbType.Int32, true, false, false, true);
            // The eight Single columns come as minimum/maximum pairs, and the mapping declares no
            // rule tying a minimum to its maximum. Like idimplementchecklist in
            // TipoImplementoTableMapping, which the adapter reads as nullable, they clear the last
            // flag.
            yield return new ColumnInfo(RpmMinimoTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMaximoTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMinimaTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMaximaTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMinimoTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMaximoTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMinimaTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMaximaTrabalho, DbType.Single, false, false, false, false);
            // The text column sets no flags and, unlike manufacturer in ImplementoTableMapping,
            // takes no extra arguments.
            yield return new ColumnInfo(RecomencaoImplemento, DbType.String, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            // Only version is grouped, since the table has no name column.
            return new TableMappingColumnGroups()
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(Implemento, typeof(ImplementoTableMapping), Implemento);
            // idoperation equals OperacaoTableMapping.Identidade, and idimplement equals
            // ImplementoTableMapping.Identidade.
            yield return new AssociationInfo(Operacao, typeof(OperacaoTableMapping), Operacao);
        }
    }
}
