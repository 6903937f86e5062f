/*
 * Converts occupation event rows into EventoOcupacaoSnapshot objects and turns ids, events and
 * snapshots into column-named DbParameterDefinition sequences. Four data columns are mapped
 * (idocupationevent, idocupationeventtype, name, measurementunit); the version column is read but
 * never written. A snapshot is written by casting it to EventoOcupacao, so it yields the same
 * parameters as the plain event it holds.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoOcupacao
{
    /// <summary>
    /// Maps occupation event rows to snapshots, and occupation event ids and values to column-named parameters.
    /// </summary>
    internal sealed class EventoOcupacaoDatabaseAdapter : DatabaseAdapter<EventoOcupacaoSnapshot>, DatabaseToObjectAdapter<EventoOcupacaoSnapshot>, ObjectToDatabaseAdapter<EventoOcupacaoSnapshot>, ObjectToDatabaseAdapter<EventoOcupacao>, ObjectToDatabaseAdapter<IdentidadeEventoOcupacao>
    {
        /// <summary>
        /// Builds one snapshot from the reader's current row, reading each column by name.
        /// </summary>
        public EventoOcupacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The measurement unit is cast from its stored integer without a range check, so
            // undefined values pass through.
            return new EventoOcupacaoSnapshot(
                identidade: new IdentidadeEventoOcupacao(reader.GetInt32("idocupationevent")),
                identidadeTipoEventoOcupacao: new IdentidadeTipoEventoOcupacao(reader.GetInt32("idocupationeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                unidadeMedida: (UnidadeMedida)reader.GetInt32("measurementunit"),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Used for key-only operations; yields one parameter.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEventoOcupacao value)
        {
            // Matches the id column read in FromDataReader, so a loaded snapshot's id addresses
            // its own row.
            yield return new DbParameterDefinition("idocupationevent", value.Valor);
        }

        /// <summary>
        /// Deferred as an iterator: value is not touched until enumeration, where a null value
        /// fails.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoOcupacao value)
        {
            yield return new DbParameterDefinition("idocupationevent", value.Identidade.Valor);
            yield return new DbParameterDefinition("idocupationeventtype", value.TipoEventoOcupacao.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // Written as the enum's integer, the inverse of the read cast; a unit read as 3 goes
            // back out as 3.
            yield return new DbParameterDefinition("measurementunit", (int)value.UnidadeMedida);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain occupation event are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoOcupacaoSnapshot value) => ToDbParameters((EventoOcupacao)value);
    }
}
