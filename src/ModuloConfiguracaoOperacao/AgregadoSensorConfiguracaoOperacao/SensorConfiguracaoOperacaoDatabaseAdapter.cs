/*
 * Converts between operation set-up sensor rows and objects for the database layer. Reading builds
 * a snapshot from the sensor id, its operation configuration id and the version. Writing produces
 * parameters named after the same two id columns, for an identity alone or for a whole sensor, and
 * the snapshot overload reuses the sensor one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao
{
    /// <summary>
    /// Maps operation set-up sensor rows to snapshots, and operation set-up sensor ids and values to column-named parameters.
    /// </summary>
    internal sealed class SensorConfiguracaoOperacaoDatabaseAdapter : DatabaseAdapter<SensorConfiguracaoOperacaoSnapshot>, DatabaseToObjectAdapter<SensorConfiguracaoOperacaoSnapshot>, ObjectToDatabaseAdapter<SensorConfiguracaoOperacaoSnapshot>, ObjectToDatabaseAdapter<SensorConfiguracaoOperacao>, ObjectToDatabaseAdapter<IdentidadeSensorConfiguracaoOperacao>
    {
        /// <summary>
        /// Columns are read by name; both ids are Int32 columns wrapped in their identity types,
        /// and the version becomes the snapshot's Version used for later update and delete.
        /// </summary>
        public SensorConfiguracaoOperacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new SensorConfiguracaoOperacaoSnapshot(
                identidade: new IdentidadeSensorConfiguracaoOperacao(reader.GetInt32("idoperationconfigurationsensor")),
                configuracaoOperacao: new IdentidadeConfiguracaoOperacao(reader.GetInt32("idoperationconfiguration")),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Uses the same column name as the full-sensor overload, so a statement keyed by the
        /// sensor id binds the same parameter from either overload.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeSensorConfiguracaoOperacao value)
        {
            yield return new DbParameterDefinition("idoperationconfigurationsensor", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorConfiguracaoOperacao value)
        {
            // These two names mirror the columns read in FromDataReader, so a written sensor reads
            // back unchanged; the parameters are produced lazily, when the sequence is enumerated.
            yield return new DbParameterDefinition("idoperationconfigurationsensor", value.Identidade.Valor);
            yield return new DbParameterDefinition("idoperationconfiguration", value.ConfiguracaoOperacao.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain operation set-up sensor are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorConfiguracaoOperacaoSnapshot value) => ToDbParameters((SensorConfiguracaoOperacao)value);
    }
}
