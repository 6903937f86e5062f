#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Infrastructure.Database.DataMapping;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento
{
    /// <summary>
    /// Represents a <see cref="IndexedTableMapping"/> to use in an <see cref="IndexedRelationalMapping"/> that defines
    /// the "orderservice_responsible" database table.
    /// </summary>
    public sealed class AssociacaoOrdemServicoResponsavelTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "orderservice_responsible";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String OrdemServico = "idorderservice", Pessoa = "idperson";

        /// <summary>
        /// Initializes a new instance of the <see cref="AssociacaoOrdemServicoResponsavelTableMapping"/> class.
        /// </summary>
        public AssociacaoOrdemServicoResponsavelTableMapping() : base(TableName, ColumnsIterator(),
            AssociationIterator())
        {
        }

        /// <summary>
        /// Yields both foreign-key columns, which together make up a row of this association table.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The column names here must match the names used in AssociationIterator.
            yield return new ColumnInfo(OrdemServico, DbType.Int32, true);
            yield return new ColumnInfo(Pessoa, DbType.Int32, true);
        }

        /// <summary>
        /// Each association links a column of this table to a column of the target table.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // Targets the service-order table through its identity constant, so a rename there
            // carries over here.
            yield return new AssociationInfo(OrdemServico, typeof(OrdemServicoTableMapping),
                OrdemServicoTableMapping.Identidade, true);
            // The person target column is this class's own "idperson" constant, so it relies on
            // the person table using the same name.
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
        }
    }
}
