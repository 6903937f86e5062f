/*
 * Maps vehicle rows to and from database parameters, and carries the row version read back with
 * each vehicle. Reading yields a snapshot, a vehicle subclass that also holds the entity version.
 * Writing sends only the vehicle's fields, and a snapshot goes through the same path after it is
 * cast to a vehicle, so the version is not among the parameters. Each nullable column becomes null
 * or a value wrapped in its unit or domain type, and writing unwraps these values back to plain
 * numbers or strings.
 */
using System.Collections.Generic;

using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Model;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Power;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoVeiculo
{
    internal sealed class VeiculoDatabaseAdapter : DatabaseAdapter<VeiculoSnapshot>,
        ObjectToDatabaseAdapter<Veiculo>,
        ObjectToDatabaseAdapter<IdentidadeVeiculo>
    {
        public VeiculoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // A NULL column gives a null float here, which the constructor call below keeps as a
            // null unit value instead of a zero; for example, a NULL horsepower becomes a null
            // Horsepower, while a width of 2.5 becomes Metre(2.5).
            var potencia = reader.GetNullableFloat("horsepower");
            // Brand and model are read as possibly null strings and stay null instead of being
            // wrapped, unlike name, which is read with the not-null getter.
            var marca = reader.GetString("brand");
            var modelo = reader.GetString("model");
            var largura = reader.GetNullableFloat("width");
            var intervaloEnvioTelemetria = reader.GetNullableFloat("send_telemetry_interval");
            var intervaloRegistroTelemetria = reader.GetNullableFloat("register_telemetry_interval");
            var tempoEntrarParada = reader.GetNullableFloat("time_to_enter_stop");
            var tempoSairParada = reader.GetNullableFloat("time_to_exit_stop");
            var velocidadeMinimaParaEntrarParada = reader.GetNullableFloat("minimum_speed_to_enter_stop");    
            // The work front is optional; a NULL idworkfront leaves the vehicle with no work front
            // instead of an id of zero.
            var idFrenteTrabalho = reader.GetNullableInt32("idworkfront");

            // The arguments follow the snapshot constructor's order by position, and four of them
            // are Second values, so swapping two of them would still compile but would load the
            // wrong interval or stop time.
            return new VeiculoSnapshot(
                 new IdentidadeVeiculo(reader.GetInt32("idvehicle")),
                new NomeEntidade(reader.GetNotNullString("name")),
                new IdentidadeEmpresa( reader.GetInt32("idcompany")),
                new IdentidadeFrota(reader.GetInt32("idfleet")),
                idFrenteTrabalho.HasValue ? new IdentidadeFrenteTrabalho(idFrenteTrabalho.Value) : null,
                potencia.HasValue ? new Horsepower(potencia.Value) : (Horsepower?) null,
                marca is null ? null : new MarcaMaquina(marca),
                modelo is null ? null : new ModeloMaquina(modelo),
                largura.HasValue ? new Metre(largura.Value) : (Metre?) null,
                intervaloEnvioTelemetria.HasValue ? new Second(intervaloEnvioTelemetria.Value) : (Second?)null,
                intervaloRegistroTelemetria.HasValue ? new Second(intervaloRegistroTelemetria.Value) : (Second?) null,
                tempoEntrarParada.HasValue ? new Second(tempoEntrarParada.Value) : (Second?) null,
                tempoSairParada.HasValue ? new Second(tempoSairParada.Value) : (Second?) null,
                velocidadeMinimaParaEntrarParada.HasValue ? new KilometrePerHour(velocidadeMinimaParaEntrarParada.Value) : (KilometrePerHour?)null,
                reader.GetEntityVersion("version")
                );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeVeiculo value)
        {
            yield return new DbParameterDefinition("idvehicle", value.Valor);
        }

        /// <summary>
        /// Each optional value is unwrapped with ?., so a missing value is written as a null
        /// parameter, which FromDataReader then reads back as null.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(Veiculo value)
        {
            yield return new DbParameterDefinition("idvehicle", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("idcompany", value.Empresa.Valor);
            yield return new DbParameterDefinition("idfleet", value.Frota.Valor);
            yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho?.Valor);
            yield return new DbParameterDefinition("horsepower", value.Potencia?.Value);
            yield return new DbParameterDefinition("brand", value.Marca?.Valor);
            yield return new DbParameterDefinition("model", value.Modelo?.Valor);
            yield return new DbParameterDefinition("width", value.Largura?.Value);
            // These five are written as plain numbers with no unit, so they are read back as
            // seconds and kilometres per hour only because FromDataReader wraps them that way.
            yield return new DbParameterDefinition("send_telemetry_interval", value.IntervaloEnvioTelemetria?.Value);
            yield return new DbParameterDefinition("register_telemetry_interval", value.IntervaloRegistroTelemetria?.Value);
            yield return new DbParameterDefinition("time_to_enter_stop", value.TempoEntrarParada?.Value);
            yield return new DbParameterDefinition("time_to_exit_stop", value.TempoSairParada?.Value);
            yield return new DbParameterDefinition("minimum_speed_to_enter_stop", value.VelocidadeMinimaParaEntrarParada?.Value);
        }

        /// <summary>
        /// The cast sends a snapshot through the vehicle overload, so it writes the same columns
        /// and does not include Version.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(VeiculoSnapshot value)
            => ToDbParameters((Veiculo) value);
    }

    /// <summary>
    /// A vehicle as loaded from the database, which also holds the row version read in
    /// FromDataReader and exposes it through the OptimisticallyLocked interface.
    /// </summary>
    internal sealed class VeiculoSnapshot : Veiculo, OptimisticallyLocked
    {
        public VeiculoSnapshot(
            IdentidadeVeiculo identidade,
            NomeEntidade nome,
            IdentidadeEmpresa empresa,
            IdentidadeFrota frota,
            IdentidadeFrenteTrabalho? frenteTrabalho,
            Horsepower? potencia,
            MarcaMaquina? marca,
            ModeloMaquina? modelo,
            Metre? largura,
            Second? intervaloEnvioTelemetria,
            Second? intervaloRegistroTelemetria,
            Second? tempoEntrarParada,
            Second? tempoSairParada,
            KilometrePerHour? velocidadeMinimaParaEntrarParada,
            EntityVersion version)
            : base(
                identidade,
                nome,
                empresa,
                frota,
                frenteTrabalho,
                potencia,
                marca,
                modelo,
                largura,
                intervaloEnvioTelemetria,
                intervaloRegistroTelemetria,
                tempoEntrarParada,
                tempoSairParada,
                velocidadeMinimaParaEntrarParada
            )
        {
            // The version is set once from the row and is read-only afterwards, so it keeps the
            // value that was loaded.
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
