/*
 * Describes the field_responsible link table to the mapping framework by handing the table name, a
 * column list and an association list to the IndexedTableMapping constructor. Each row pairs a
 * field identity with a person identity.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal
{
    public sealed class AssociacaoTalhaoResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "field_responsible";
        public const string Talhao = "idfield";
        public const string Pessoa = "idperson";

        public AssociacaoTalhaoResponsavelTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both columns are Int32 and take the same flag set as the identity columns of the
            // sector and farm mappings.
            yield return new ColumnInfo(Talhao, DbType.Int32, true, false, false, true, null, 0);
            yield return new ColumnInfo(Pessoa, DbType.Int32, true, false, false, true, null, 0);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The same name goes in the first and third arguments for each association, so the
            // column here and the one named on the target mapping must stay spelled alike.
            yield return new AssociationInfo(Talhao, typeof(TalhaoTableMapping), Talhao);
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa);
        }
    }
}
