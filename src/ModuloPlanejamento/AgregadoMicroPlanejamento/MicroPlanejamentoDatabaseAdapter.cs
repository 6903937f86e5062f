/*
 * Maps micro planning rows to snapshots, and micro plannings to named parameters. Reading takes
 * idmicroplanning, idplanning, name, shortname and version. Writing emits the first four for the
 * entity or for a snapshot, and only idmicroplanning for an identity.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using System.Collections.Generic;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMicroPlanejamento
{
    internal sealed class MicroPlanejamentoDatabaseAdapter : DatabaseAdapter<MicroPlanejamentoSnapshot>,
                                                             DatabaseToObjectAdapter<MicroPlanejamentoSnapshot>,
                                                             ObjectToDatabaseAdapter<MicroPlanejamentoSnapshot>,
                                                             ObjectToDatabaseAdapter<MicroPlanejamento>,
                                                             ObjectToDatabaseAdapter<IdentidadeMicroPlanejamento>
    {
        public MicroPlanejamentoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Read first so that a null column becomes a null NomeCurtoEntidade rather than a
            // wrapper around null; name, by contrast, is read with GetNotNullString.
            var nomeCurto = reader.GetString("shortname");

            return new MicroPlanejamentoSnapshot(new IdentidadeMicroPlanejamento(reader.GetInt32("idmicroplanning")),
                                                 new IdentidadePlanejamento(reader.GetInt32("idplanning")),
                                                 new NomeEntidade(reader.GetNotNullString("name")),
                                                 nomeCurto != null ? new NomeCurtoEntidade(nomeCurto) : null,
                                                 reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeMicroPlanejamento value)
        {
            yield return new DbParameterDefinition("idmicroplanning", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(MicroPlanejamento value)
        {
            yield return new DbParameterDefinition("idmicroplanning", value.Identidade.Valor);
            yield return new DbParameterDefinition("idplanning", value.Planejamento.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // The null-conditional writes a missing short name as a null parameter value, matching
            // the null check on read, so an entity without a short name is stored and read back as
            // null.
            yield return new DbParameterDefinition("shortname", value.NomeCurto?.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(MicroPlanejamentoSnapshot value)
        {
            // The cast selects the entity overload. Calling with the snapshot type would bind to
            // this method again and recurse without end.
            return this.ToDbParameters((MicroPlanejamento)value);
        }
    }
}
