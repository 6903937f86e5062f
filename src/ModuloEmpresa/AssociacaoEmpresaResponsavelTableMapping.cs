/*
 * Describes the table that links a company to its responsible people. It declares two Int32
 * columns, and each is a required association: one to the company key and one to the person table.
 * The class only declares the table name, the columns and the associations, and its base class
 * consumes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class AssociacaoEmpresaResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "company_responsible";
        public const string Empresa = "idcompany";
        public const string Pessoa = "idperson";

        public AssociacaoEmpresaResponsavelTableMapping() : base(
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
                Empresa,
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
            yield return new AssociationInfo(
                Empresa,
                typeof(EmpresaTableMapping),
                EmpresaTableMapping.Identidade,
                isRequired: true);

            // The target column is given by this class's own Pessoa constant, so it names the
            // idperson column in the person table.
            yield return new AssociationInfo(
                Pessoa,
                typeof(Modelo.Infrastructure.ModuloPessoa.PessoaTableMapping),
                Pessoa,
                isRequired: true);
        }
    }
}
