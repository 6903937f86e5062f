#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo;
using Solribex.Infrastructure.Database.DataMapping;

#endregion

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento
{
    /// <summary>
    /// Represents a <see cref="IndexedTableMapping"/> to use in an <see cref="IndexedRelationalMapping"/> that defines
    /// the "driver" database table.
    /// </summary>
    public sealed class MotoristaTableMapping : IndexedTableMapping
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public const String TableName = "driver";

        /// <summary>
        /// The columns names.
        /// </summary>
        public const String Pessoa = "idperson", Veiculo = "idvehicle", DataCriacao = "datecreate", Version = "version";

        /// <summary>
        /// Initializes a new instance of the <see cref="MotoristaTableMapping"/> class.
        /// </summary>
        public MotoristaTableMapping() : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        /// <summary>
        /// The person and vehicle columns are both key columns. The creation date is stored as
        /// Int64.
        /// </summary>
        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(Pessoa, DbType.Int32, true);
            yield return new ColumnInfo(Veiculo, DbType.Int32, true);
            yield return new ColumnInfo(DataCriacao, DbType.Int64);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        /// <summary>
        /// Marks "version" as the version column. The name has to match the column yielded in
        /// ColumnsIterator.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator() =>
            VersionedModelColumnGroup.AddVersionColumn(new TableMappingColumnGroups(), Version);

        /// <summary>
        /// The target columns are this class's own constants, so they rely on the person and
        /// vehicle tables using the same key names.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(Pessoa, typeof(PessoaTableMapping), Pessoa, true);
            yield return new AssociationInfo(Veiculo, typeof(VeiculoTableMapping), Veiculo, true);
        }
    }
}
