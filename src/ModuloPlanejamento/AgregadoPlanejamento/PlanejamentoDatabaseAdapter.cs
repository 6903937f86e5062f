/*
 * Maps planning data between database rows and objects using the columns idplanning, name and
 * version. Reading builds a PlanejamentoSnapshot from all three columns, while the parameter
 * methods emit only idplanning, or idplanning and name.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoPlanejamento
{
    internal sealed class PlanejamentoDatabaseAdapter : DatabaseAdapter<PlanejamentoSnapshot>,
                                                        DatabaseToObjectAdapter<PlanejamentoSnapshot>,
                                                        ObjectToDatabaseAdapter<PlanejamentoSnapshot>,
                                                        ObjectToDatabaseAdapter<Planejamento>,
                                                        ObjectToDatabaseAdapter<Estrutura.Modelo.ModuloPlanejamento.IdentidadePlanejamento>
    {
        /// <summary>
        /// GetNotNullString is used for name, and version becomes the snapshot's EntityVersion.
        /// </summary>
        public PlanejamentoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new PlanejamentoSnapshot(
                    new Estrutura.Modelo.ModuloPlanejamento.IdentidadePlanejamento(reader.GetInt32("idplanning")),
                    new NomeEntidade(reader.GetNotNullString("name")),
                    reader.GetEntityVersion("version")
                );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Estrutura.Modelo.ModuloPlanejamento.IdentidadePlanejamento value)
        {
            // Identity lookups bind only idplanning, taken from the identity's integer value.
            yield return new DbParameterDefinition("idplanning", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Planejamento value)
        {
            yield return new DbParameterDefinition("idplanning", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(PlanejamentoSnapshot value)
        {
            // The cast makes the call bind to the Planejamento overload at compile time; without
            // it, the call would resolve to this same overload and recurse without end.
            return ToDbParameters((Planejamento)value);
        }
    }
}
