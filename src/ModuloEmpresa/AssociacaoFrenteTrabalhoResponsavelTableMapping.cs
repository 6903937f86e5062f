/*
 * Describes the table that links a workfront to its responsible people. It declares two Int32
 * columns, and each is a required association: one to the workfront key and one to the person
 * table's idperson column. The base class consumes the name, the columns and the associations
 * declared here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class AssociacaoFrenteTrabalhoResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "workfront_responsible";
        public const string FrenteTrabalho = "idworkfront";
        public const string Pessoa = "idperson";

        public AssociacaoFrenteTrabalhoResponsavelTableMapping() : base(
            TableName,
            ColumnsIterator(),
            AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Both columns use the same flag values as the key columns in the entity mappings
            // (true, false, false, true).
            yield return new ColumnInfo(
                FrenteTrabalho,
                DbType.Int32,
                true,
                false,
                false,
                true);

            yield return new ColumnInfo(
                Pessoa,
                DbType.Int32,
                true,
                false,
                false,
                true);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // Points at FrenteTrabalhoTableMapping.Identidade, so renaming the workfront key there
            // carries over to this association.
            yield return new AssociationInfo(
                FrenteTrabalho,
                typeof(FrenteTrabalhoTableMapping),
                FrenteTrabalhoTableMapping.Identidade,
                isRequired: true);

            yield return new AssociationInfo(
                Pessoa,
                typeof(Modelo.Infrastructure.ModuloPessoa.PessoaTableMapping),
                Pessoa,
                isRequired: true);
        }
    }
}
