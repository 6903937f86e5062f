/*
 * Describes the fleet_responsible join table, which pairs a fleet with a person using two Int32
 * columns, each tied to its parent table by an association.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo
{
    using Solribex.Infrastructure.Database.DataMapping;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
    using System.Collections.Generic;
    using System.Data;

    public sealed class AssociacaoFrotaResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "fleet_responsible";
        public const string Frota = "idfleet";
        public const string Pessoa = "idperson";

        public AssociacaoFrotaResponsavelTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both columns pass true as the third argument, as the Identidade columns of the other
            // mappings do.
            yield return new ColumnInfo(Frota, DbType.Int32, true, false, false);
            yield return new ColumnInfo(Pessoa, DbType.Int32, true, false, false);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // The target column name equals the local one, and "idfleet" is also
            // FrotaTableMapping.Identidade, so renaming one constant means renaming the other.
            yield return new AssociationInfo(Frota, typeof(FrotaTableMapping), Frota, true);
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
        }
    }
}
