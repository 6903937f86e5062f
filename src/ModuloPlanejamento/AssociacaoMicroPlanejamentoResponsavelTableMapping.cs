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
    /// the "microplanning_responsible" database table.
    /// </summary>
    public sealed class AssociacaoMicroPlanejamentoResponsavelTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "microplanning_responsible";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String MicroPlanejamento = "idmicroplanning", Pessoa = "idperson";

        /// <summary>
        /// Initializes a new instance of the <see cref="AssociacaoMicroPlanejamentoResponsavelTableMapping"/> class.
        /// </summary>
        public AssociacaoMicroPlanejamentoResponsavelTableMapping() : base(TableName, ColumnsIterator(),
            AssociationIterator())
        {
        }

        /// <summary>
        /// Yields both foreign-key columns, which together make up a row of this association table.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The column names here must match the names used in AssociationIterator, or an
            // association would point at a column this table does not declare.
            yield return new ColumnInfo(MicroPlanejamento, DbType.Int32, true);
            yield return new ColumnInfo(Pessoa, DbType.Int32, true);
        }

        /// <summary>
        /// Each association links a column of this table to a column of the target table.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // Targets the micro-planning table through its own identity constant, so renaming that
            // column there carries over here.
            yield return new AssociationInfo(MicroPlanejamento, typeof(MicroPlanejamentoTableMapping),
                MicroPlanejamentoTableMapping.Identidade, true);
            // The person target column is given as this class's own "idperson" constant. This
            // relies on the person table naming its key the same way.
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
        }
    }
}
