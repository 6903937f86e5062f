/*
 * Describes the table that links a workshift to its responsible people, which the workshift
 * repository writes through its responsible repository. It declares two required Int32
 * associations: one to the workshift key and one to the person table's idperson column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class AssociacaoTurnoResponsavelTableMapping : IndexedTableMapping
    {
        public const string TableName = "workshift_responsible";
        public const string Turno = "idworkshift";
        public const string Pessoa = "idperson";

        public AssociacaoTurnoResponsavelTableMapping() : base(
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
                Turno,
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
            // This required link to the workshift key is why the workshift row is inserted before
            // its links and removed after them.
            yield return new AssociationInfo(
                Turno,
                typeof(TurnoTableMapping),
                TurnoTableMapping.Identidade,
                isRequired: true);

            yield return new AssociationInfo(
                Pessoa,
                typeof(Modelo.Infrastructure.ModuloPessoa.PessoaTableMapping),
                Pessoa,
                isRequired: true);
        }
    }
}
