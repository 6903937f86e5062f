/*
 * Converts link rows to snapshots and link objects to named parameters for the two-column key.
 * Reading builds the composite identity from idworkfront and idplanning plus the row version.
 * Writing emits those same two parameters whether it is given the identity, the entity or a
 * snapshot, so a link with work front 7 and planning 3 binds idworkfront=7 and idplanning=3 in
 * each case.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento
{
    internal sealed class FrenteTrabalhoPlanejamentoDatabaseAdapter : DatabaseAdapter<FrenteTrabalhoPlanejamentoSnapshot>,
                                                                      DatabaseToObjectAdapter<FrenteTrabalhoPlanejamentoSnapshot>,
                                                                      ObjectToDatabaseAdapter<FrenteTrabalhoPlanejamentoSnapshot>,
                                                                      ObjectToDatabaseAdapter<FrenteTrabalhoPlanejamento>,
                                                                      ObjectToDatabaseAdapter<IdentidadeFrenteTrabalhoPlanejamento>
    {
        public FrenteTrabalhoPlanejamentoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The work front is passed first and the planning second by named arguments; swapping
            // the two columns here would silently pair the wrong records.
            return new FrenteTrabalhoPlanejamentoSnapshot(new IdentidadeFrenteTrabalhoPlanejamento(identidadeFrenteTrabalho: new IdentidadeFrenteTrabalho(reader.GetInt32("idworkfront")),
                                                                                                          identidadePlanejamento: new IdentidadePlanejamento(reader.GetInt32("idplanning"))),
                                                          reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrenteTrabalhoPlanejamento value)
        {
            yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho.Valor);
            yield return new DbParameterDefinition("idplanning", value.Planejamento.Valor);
        }

        /// <summary>
        /// The entity has no columns beyond its key, so its parameters match the identity overload
        /// exactly.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoPlanejamento value)
        {
            yield return new DbParameterDefinition("idworkfront", value.Identidade.FrenteTrabalho.Valor);
            yield return new DbParameterDefinition("idplanning", value.Identidade.Planejamento.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoPlanejamentoSnapshot value)
        {
            // The cast makes overload resolution pick the entity method. Without it, the call
            // would bind to this same snapshot overload and recurse until the stack overflows.
            return this.ToDbParameters((FrenteTrabalhoPlanejamento)value);
        }
    }
}
