/*
 * Describes the history_workfront_vehicle table, which records that a vehicle is tied to a work
 * front. All three columns share the key-style argument list. Unlike the other vehicle-module
 * mappings, no column groups are passed, so no name or version column is registered.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo
{
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class RegistroFrenteTrabalhoVeiculoTableMapping : IndexedTableMapping
    {
        public const string TableName = "history_workfront_vehicle";
        public const string Identidade = "idhistory_workfront_vehicle";
        public const string FrenteTrabalho = "idworkfront";
        public const string Veiculo = "idvehicle";
        
        public RegistroFrenteTrabalhoVeiculoTableMapping() :
            base(TableName, ColumnsIterator(), AssociationIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Int64 key: it holds the record's date as Unix milliseconds, not a generated id.
            yield return new ColumnInfo(Identidade, DbType.Int64, true, false, false, true, null, 0);
            // Both references use the same arguments as the key column, whereas
            // VeiculoTableMapping declares its own idworkfront with false flags.
            yield return new ColumnInfo(FrenteTrabalho, DbType.Int32, true, false, false, true, null, 0);
            yield return new ColumnInfo(Veiculo, DbType.Int32, true, false, false, true, null, 0);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            yield return new AssociationInfo(FrenteTrabalho, typeof(FrenteTrabalhoTableMapping), FrenteTrabalho, true);
            // "idvehicle" matches VeiculoTableMapping.Identidade, so this association depends on
            // that constant.
            yield return new AssociationInfo(Veiculo, typeof(VeiculoTableMapping), Veiculo, true);
        }
    }
}
