/*
 * Maps the implementtype_activity table. For each implement type and activity it holds minimum and
 * maximum RPM and speed for transfer and for work, the text column implementtype_recommencation,
 * and a version. The layout matches ImplementoOperacaoTableMapping column for column, but the link
 * columns are idimplementtype and idactivity, and the text column has its own name. Associations
 * point the link columns at TipoImplementoTableMapping and AtividadeTableMapping, and only version
 * is grouped.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade
{
    public sealed class TipoImplementoAtividadeTableMapping : IndexedTableMapping
    {
        public const string TableName = "implementtype_activity";
        public const string TipoImplemento = "idimplementtype";
        public const string Atividade = "idactivity";
        /// <summary>
        /// These column strings are the same as in ImplementoOperacaoTableMapping but are declared
        /// separately, so changing one table's constants leaves the other untouched.
        /// </summary>
        public const string RpmMinimoTranslado = "minimumrpmtransfer";
        public const string RpmMaximoTranslado = "maximumrpmtransfer";
        public const string VelocidadeMinimaTranslado = "minimumspeedtransfer";
        public const string VelocidadeMaximaTranslado = "maximumspeedtransfer";
        public const string RpmMinimoTrabalho = "minimumrpmwork";
        public const string RpmMaximoTrabalho = "maximumrpmwork";
        public const string VelocidadeMinimaTrabalho = "minimumspeedwork";
        public const string VelocidadeMaximaTrabalho = "maximumspeedwork";
        public const string RecomencaoTipoImplemento = "implementtype_recommencation";
        public const string Version = "version";

        public TipoImplementoAtividadeTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both link columns set the first flag, as in the other link tables here.
            yield return new ColumnInfo(TipoImplemento, DbType.Int32, true, false, false, true);
            yield return new ColumnInfo(Atividade, DbType.Int32, true, false, false, true);
            // Transfer pairs come first, then work pairs, each as minimum then maximum; all are
            // Single and clear every flag.
            yield return new ColumnInfo(RpmMinimoTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMaximoTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMinimaTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMaximaTranslado, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMinimoTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(RpmMaximoTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMinimaTrabalho, DbType.Single, false, false, false, false);
            yield return new ColumnInfo(VelocidadeMaximaTrabalho, DbType.Single, false, false, false, false);
            // The text column sets no flags and takes no extra arguments.
            yield return new ColumnInfo(RecomencaoTipoImplemento, DbType.String, false, false, false, false);
            yield return new ColumnInfo(Version, DbType.Int32, false, false, false, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddVersionColumn(Version);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(TipoImplemento, typeof(TipoImplementoTableMapping), TipoImplemento);
            // idactivity equals AtividadeTableMapping.Identidade, and idimplementtype equals
            // TipoImplementoTableMapping.Identidade.
            yield return new AssociationInfo(Atividade, typeof(AtividadeTableMapping), Atividade);
        }
    }
}
