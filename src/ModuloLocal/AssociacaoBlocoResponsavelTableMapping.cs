/*
 * Describes the sector_responsible link table to the mapping framework by handing the table name,
 * a column list and an association list to the IndexedTableMapping constructor. Each row pairs a
 * sector identity with a person identity.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal
{
    public sealed class AssociacaoBlocoResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "sector_responsible";
        public const string Bloco = "idsector";
        public const string Pessoa = "idperson";

        public AssociacaoBlocoResponsavelTableMapping()
            : base(
                TableName,
                ColumnsIterator(),
                AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both columns are Int32 and take the same flag set, which is also the set given to
            // BlocoTableMapping.Identidade.
            yield return new ColumnInfo(Bloco, DbType.Int32, true, false, false, true, null, 0);
            yield return new ColumnInfo(Pessoa, DbType.Int32, true, false, false, true, null, 0);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The same name goes in the first and third arguments, and it equals
            // BlocoTableMapping.Identidade, so a rename there has to be carried over here.
            yield return new AssociationInfo(Bloco, typeof(BlocoTableMapping), Bloco);
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa);
        }
    }
}
