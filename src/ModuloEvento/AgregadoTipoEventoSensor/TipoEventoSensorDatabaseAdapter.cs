using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoSensor
{
    /// <summary>
    /// Maps sensor event type rows to snapshots, and sensor event type ids and values to column-named parameters.
    /// </summary>
    internal sealed class TipoEventoSensorDatabaseAdapter : DatabaseAdapter<TipoEventoSensorSnapshot>, DatabaseToObjectAdapter<TipoEventoSensorSnapshot>, ObjectToDatabaseAdapter<TipoEventoSensorSnapshot>, ObjectToDatabaseAdapter<TipoEventoSensor>, ObjectToDatabaseAdapter<IdentidadeTipoEventoSensor>
    {
        public TipoEventoSensorSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new TipoEventoSensorSnapshot(
                identidade: new IdentidadeTipoEventoSensor(reader.GetInt32("idsensoreventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoEventoSensor value)
        {
            yield return new DbParameterDefinition("idsensoreventtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoSensor value)
        {
            yield return new DbParameterDefinition("idsensoreventtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain sensor event type are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoSensorSnapshot value) => ToDbParameters((TipoEventoSensor)value);
    }
}
