using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoSensor
{
    /// <summary>
    /// Maps sensor event rows to snapshots, and sensor event ids and values to column-named parameters.
    /// </summary>
    internal sealed class EventoSensorDatabaseAdapter : DatabaseAdapter<EventoSensorSnapshot>, DatabaseToObjectAdapter<EventoSensorSnapshot>, ObjectToDatabaseAdapter<EventoSensorSnapshot>, ObjectToDatabaseAdapter<EventoSensor>, ObjectToDatabaseAdapter<IdentidadeEventoSensor>
    {
        public EventoSensorSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The default value column may be null; null becomes an event without a default value.
            float? valorPadrao = reader.GetNullableFloat("defaultvalue");
            return new EventoSensorSnapshot(
                identidade: new IdentidadeEventoSensor(reader.GetInt32("idsensorevent")),
                identidadeTipoEventoSensor: new IdentidadeTipoEventoSensor(reader.GetInt32("idsensoreventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                unidadeMedida: (UnidadeMedida)reader.GetInt32("measurementunit"),
                valorPadrao: valorPadrao.HasValue ? new ValorPadrao(valorPadrao.Value) : null,
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEventoSensor value)
        {
            yield return new DbParameterDefinition("idsensorevent", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoSensor value)
        {
            yield return new DbParameterDefinition("idsensorevent", value.Identidade.Valor);
            yield return new DbParameterDefinition("idsensoreventtype", value.TipoEventoSensor.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("measurementunit", (int)value.UnidadeMedida);
            yield return new DbParameterDefinition("defaultvalue", value.ValorPadrao?.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain sensor event are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoSensorSnapshot value) => ToDbParameters((EventoSensor)value);
    }
}
