/*
 * Converts between controller sensor rows and objects for the database layer. Reading builds a
 * snapshot from the sensor id, its controller id and the version. Writing produces parameters
 * named after those two id columns, for an identity alone or for a whole sensor, and the snapshot
 * overload reuses the sensor one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorControlador
{
    /// <summary>
    /// Maps controller sensor rows to snapshots, and controller sensor ids and values to column-named parameters.
    /// </summary>
    internal sealed class SensorControladorDatabaseAdapter : DatabaseAdapter<SensorControladorSnapshot>, DatabaseToObjectAdapter<SensorControladorSnapshot>, ObjectToDatabaseAdapter<SensorControladorSnapshot>, ObjectToDatabaseAdapter<SensorControlador>, ObjectToDatabaseAdapter<IdentidadeSensorControlador>
    {
        /// <summary>
        /// Columns are read by name; both ids are Int32 values wrapped in their identity types, and
        /// the version becomes the snapshot's Version for later update and delete.
        /// </summary>
        public SensorControladorSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new SensorControladorSnapshot(
                identidade: new IdentidadeSensorControlador(reader.GetInt32("idcontrollersensor")),
                controlador: new IdentidadeControlador(reader.GetInt32("idcontroller")),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Same column name as the full-sensor overload, so a statement keyed by the sensor id
        /// binds the same parameter from either overload.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeSensorControlador value)
        {
            yield return new DbParameterDefinition("idcontrollersensor", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorControlador value)
        {
            // These names mirror the columns read in FromDataReader, so a written sensor reads
            // back unchanged; the values are read lazily, when the sequence is enumerated.
            yield return new DbParameterDefinition("idcontrollersensor", value.Identidade.Valor);
            yield return new DbParameterDefinition("idcontroller", value.Controlador.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain controller sensor are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorControladorSnapshot value) => ToDbParameters((SensorControlador)value);
    }
}
