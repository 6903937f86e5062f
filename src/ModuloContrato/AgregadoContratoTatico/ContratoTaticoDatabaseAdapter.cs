/*
 * Turns rows of the tactical contract table into ContratoTaticoSnapshot objects and turns
 * identities, entities and snapshots back into named database parameters. FromDataReader builds
 * the two-part identity, the optional name, the optional start and end dates, the open flag and
 * the row version. The ToDbParameters overloads emit the identity parameters first and then the
 * data columns, and the snapshot overload reuses the entity overload. Parameter and column names
 * are plain strings that must equal the constants in ContratoTaticoTableMapping.
 */
using System.Collections.Generic;
using System.Text;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico
{
    internal sealed class ContratoTaticoDatabaseAdapter : DatabaseAdapter<ContratoTaticoSnapshot>,
        ObjectToDatabaseAdapter<IdentidadeContratoTatico>,
        ObjectToDatabaseAdapter<ContratoTatico>
    {
        public ContratoTaticoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            var identidade = new IdentidadeContratoTatico(
                new Estrutura.Modelo.ModuloPlanejamento.IdentidadeMicroPlanejamento(
                    reader.GetInt32("idmicroplanning")),

                new Estrutura.Modelo.ModuloAtividade.IdentidadeAtividade(
                    reader.GetInt32("idactivity")));

            // A null name column gives default in the snapshot, and a missing Nome is written back
            // as null, so an absent name round-trips.
            var nomeContrato = reader.GetString("name");

            return new ContratoTaticoSnapshot(identidade,
                nomeContrato is null ? default : new NomeEntidade(nomeContrato),
                reader.GetDateTimeFromNullableUnixTime("startdate"),
                reader.GetDateTimeFromNullableUnixTime("enddate"),
                reader.GetBoolean("isopen"),
                reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeContratoTatico value)
        {
            yield return new DbParameterDefinition("idmicroplanning", value.MicroPlanejamento.Valor);
            yield return new DbParameterDefinition("idactivity", value.Atividade.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoTatico value)
        {
            // Identity parameters come first, so every entity parameter list begins with
            // idmicroplanning and idactivity.
            foreach (var parameter in ToDbParameters(value.Identidade))
            {
                yield return parameter;
            }

            yield return new DbParameterDefinition("name", value.Nome?.Valor);
            // The Int64 date columns hold Unix milliseconds: one second after the epoch in UTC
            // becomes 1000. A null date writes a null column.
            yield return new DbParameterDefinition("startdate", value.DataInicio?.ToUnixTimeMillisecondsUtc());
            yield return new DbParameterDefinition("enddate", value.DataFim?.ToUnixTimeMillisecondsUtc());
            yield return new DbParameterDefinition("isopen", value.EstaAberto);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoTaticoSnapshot value)
        {
            // The cast selects the ContratoTatico overload, because calling ToDbParameters on the
            // snapshot directly would resolve to this method again and recurse. The row version is
            // not emitted here.
            return ToDbParameters((ContratoTatico)value);
        }
    }
}
