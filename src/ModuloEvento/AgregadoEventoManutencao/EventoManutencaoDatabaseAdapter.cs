/*
 * Converts maintenance event rows read through a MappedDbDataReader into EventoManutencaoSnapshot
 * objects that carry their version, and turns ids, events and snapshots into sequences of
 * DbParameterDefinition keyed by column name. Reading and writing use the same column names, so a
 * row that is loaded and then written back lands in the same columns. The version column is read
 * but never written here. A snapshot is written by casting it to EventoManutencao, so it yields
 * exactly the parameters of the plain event it holds.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoManutencao
{
    /// <summary>
    /// Maps maintenance event rows to snapshots, and maintenance event ids and values to column-named parameters.
    /// </summary>
    internal sealed class EventoManutencaoDatabaseAdapter : DatabaseAdapter<EventoManutencaoSnapshot>, DatabaseToObjectAdapter<EventoManutencaoSnapshot>, ObjectToDatabaseAdapter<EventoManutencaoSnapshot>, ObjectToDatabaseAdapter<EventoManutencao>, ObjectToDatabaseAdapter<IdentidadeEventoManutencao>
    {
        /// <summary>
        /// Builds one snapshot from the reader's current row, looking up each value by column name
        /// rather than by position.
        /// </summary>
        public EventoManutencaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The default value column may be null; null becomes an event without a default value.
            float? valorPadrao = reader.GetNullableFloat("defaultvalue");
            // The measurement unit is cast from its stored integer with no range check, so an
            // integer the enum does not define still produces a snapshot.
            return new EventoManutencaoSnapshot(
                identidade: new IdentidadeEventoManutencao(reader.GetInt32("idmaintenanceevent")),
                identidadeTipoEventoManutencao: new IdentidadeTipoEventoManutencao(reader.GetInt32("idmaintenanceeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                unidadeMedida: (UnidadeMedida)reader.GetInt32("measurementunit"),
                valorPadrao: valorPadrao.HasValue ? new ValorPadrao(valorPadrao.Value) : null,
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Used where only the row key is needed; the sequence has a single entry.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEventoManutencao value)
        {
            // Same name as the id column read in FromDataReader, so the id of a loaded snapshot
            // addresses the row it came from.
            yield return new DbParameterDefinition("idmaintenanceevent", value.Valor);
        }

        /// <summary>
        /// As an iterator, this reads nothing from value until the sequence is enumerated, so a
        /// null value fails only at enumeration.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoManutencao value)
        {
            yield return new DbParameterDefinition("idmaintenanceevent", value.Identidade.Valor);
            yield return new DbParameterDefinition("idmaintenanceeventtype", value.TipoEventoManutencao.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // The enum is written as its integer, the inverse of the cast in FromDataReader: a
            // unit read as 3 is written back as 3.
            yield return new DbParameterDefinition("measurementunit", (int)value.UnidadeMedida);
            // With no default value the parameter is still yielded with a null value, so the
            // sequence always has five entries; a default value of 2.5 yields defaultvalue 2.5.
            yield return new DbParameterDefinition("defaultvalue", value.ValorPadrao?.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain maintenance event are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(EventoManutencaoSnapshot value) => ToDbParameters((EventoManutencao)value);
    }
}
