/*
 * Describes the vehicle table: an Int32 id and a name, references to company, fleet and work
 * front, brand and model text, Single-precision values for width, horsepower, the telemetry send
 * and register intervals and the stop-detection times and speed, plus a version. Company, fleet
 * and work front are linked to their mappings through associations. The column groups mark the
 * name and version columns, following the same pattern as the device and fleet tables.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo
{
    using System.Collections.Generic;
    using System.Data;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
    using Solribex.Infrastructure.Database.DataMapping;

    public sealed class VeiculoTableMapping : IndexedTableMapping
    {
        public const string TableName = "vehicle";
        /// <summary>
        /// The history_workfront_vehicle mapping associates its idvehicle column with this table,
        /// so that mapping depends on this value.
        /// </summary>
        public const string Identidade = "idvehicle";
        public const string Nome = "name";
        public const string Empresa = "idcompany";
        public const string Frota = "idfleet";
        public const string FrenteTrabalho = "idworkfront";
        public const string Potencia = "horsepower";
        public const string Marca = "brand";
        public const string Modelo = "model";
        public const string Largura = "width";
        public const string IntervaloEnvioTelemetria = "send_telemetry_interval";
        public const string IntervaloRegistroTelemetria = "register_telemetry_interval";
        public const string TempoEntrarParada = "time_to_enter_stop";
        public const string TempoSairParada = "time_to_exit_stop";
        public const string VelocidadeMinimaEntrarParada = "minimum_speed_to_enter_stop";
        public const string Version = "version";

        public VeiculoTableMapping()
            : base(TableName, ColumnsIterator(), AssociationIterator(), ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // Columns are yielded in this order, which differs from the order of the constants
            // above: Marca and Modelo come before Potencia.
            yield return new ColumnInfo(Identidade, DbType.Int32, true, false, false, true, null, 0);
            yield return new ColumnInfo(Nome, DbType.String, false, true, false, true, null, 0);
            yield return new ColumnInfo(Empresa, DbType.Int32);
            // Empresa and Frota use the short constructor, as the device table's Empresa does,
            // while FrenteTrabalho is spelled out with false flags.
            yield return new ColumnInfo(Frota, DbType.Int32);
            yield return new ColumnInfo(FrenteTrabalho, DbType.Int32, false, false, false, false, null, 0);
            // Marca and Modelo are the only columns here with a nonzero last argument, 255, the
            // same value the version table gives its text column; Nome passes 0.
            yield return new ColumnInfo(Marca, DbType.String, false, false, false, false, null, 255);
            yield return new ColumnInfo(Modelo, DbType.String, false, false, false, false, null, 255);
            // Width, horsepower and the five telemetry and stop settings are all DbType.Single
            // with identical false flags, and the code gives no units for them.
            yield return new ColumnInfo(Largura, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(Potencia, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(IntervaloEnvioTelemetria, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(IntervaloRegistroTelemetria, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(TempoEntrarParada, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(TempoSairParada, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(VelocidadeMinimaEntrarParada, DbType.Single, false, false, false, false, null, 0);
            yield return new ColumnInfo(Version, DbType.Int32);
        }

        private static IEnumerable<AssociationInfo> AssociationIterator()
        {
            // Each association targets a column with the same name as the local one; "idfleet"
            // matches FrotaTableMapping.Identidade.
            yield return new AssociationInfo(Empresa, typeof(EmpresaTableMapping), Empresa, true);
            yield return new AssociationInfo(Frota, typeof(FrotaTableMapping), Frota, true);
            yield return new AssociationInfo(FrenteTrabalho, typeof(FrenteTrabalhoTableMapping), FrenteTrabalho, true);
        }

        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            return new TableMappingColumnGroups()
                .AddNameColumn(Nome)
                .AddVersionColumn(Version);
        }
    }
}
