using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoGasto
{
    /// <summary>
    /// Maps expense event rows to snapshots, and expense event ids and values to column-named parameters.
    /// </summary>
    internal sealed class EventoGastoDatabaseAdapter : DatabaseAdapter<EventoGastoSnapshot>, DatabaseToObjectAdapter<EventoGastoSnapshot>, ObjectToDatabaseAdapter<EventoGastoSnapshot>, ObjectToDatabaseAdapter<EventoGasto>, ObjectToDatabaseAdapter<IdentidadeEventoGasto>
    {
        public EventoGastoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The default value column may be null; null becomes an event without a default value.
            float? valorPadrao = reader.GetNullableFloat("defaultvalue");
            return new EventoGastoSnapshot(
                identidade: new IdentidadeEventoGasto(reader.GetInt32("idexpenseevent")),
                identidadeTipoEventoGasto: new IdentidadeTipoEventoGasto(reader.GetInt32("idexpenseeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                unidadeMedida: (UnidadeMedida)reader.GetInt32("measurementunit"),
                valorPadrao: valorPadrao.HasValue ? new ValorPadrao(valorPadrao.Value) : null,
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEventoGasto value)
        {
            yield return new DbParameterDefinition("idexpenseevent", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoGasto value)
        {
            yield return new DbParameterDefinition("idexpenseevent", value.Identidade.Valor);
            yield return new DbParameterDefinition("idexpenseeventtype", value.TipoEventoGasto.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("measurementunit", (int)value.UnidadeMedida);
            yield return new DbParameterDefinition("defaultvalue", value.ValorPadrao?.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain expense event are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoGastoSnapshot value) => ToDbParameters((EventoGasto)value);
    }
}
