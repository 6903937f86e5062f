/*
 * Assembles the dependency registrations for the planning module's persistence layer and hands
 * them to an ImmutableContainerBuilder base. The registrations come from an iterator, so none is
 * produced until the base enumerates the sequence, and they come out in the order written. Each
 * aggregate group follows one pattern: table mapping providers for the model and its snapshot, a
 * database adapter, a database repository and a responsible-association adapter. Three groups also
 * add a mapping provider for their AssociacaoResponsavel type. Every entry is created through the
 * inherited CreateSingleton helper.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMotorista;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    /// <summary>
    /// The class adds nothing beyond its constructor and registration list, so all container
    /// behaviour comes from the base class.
    /// </summary>
    internal sealed class ModuloPlanejamentoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// Passes a fresh, not yet enumerated iterator to the base constructor along with the flag
        /// true, whose meaning is set by the base class.
        /// </summary>
        public ModuloPlanejamentoContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields 38 registrations in seven groups. A new aggregate needs its lines added here,
        /// because the constructor reads no other source of registrations.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Planejamento
            yield return CreateSingleton<ModelTableMappingProvider<Planejamento, ModuloPlanejamento.PlanejamentoTableMapping>>();
            // The snapshot reuses the model's PlanejamentoTableMapping, so a change to that
            // mapping type affects both model and snapshot.
            yield return CreateSingleton<ModelTableMappingProvider<PlanejamentoSnapshot, ModuloPlanejamento.PlanejamentoTableMapping>>();
            yield return CreateSingleton<PlanejamentoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioPlanejamento>();
            // The association adapter is generic over the aggregate type, so each group registers
            // its own closed type, here for Planejamento.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Planejamento>>();
            // The responsible association of Planejamento has a mapping type of its own, separate
            // from the aggregate's PlanejamentoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Planejamento>, ModuloPlanejamento.AssociacaoPlanejamentoResponsavelTableMapping>>();

            // Planejamento - Frente Trabalho
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoPlanejamento, ModuloPlanejamento.FrenteTrabalhoPlanejamentoTableMapping>>();
            // Same model-and-snapshot pairing as above, both keyed on
            // FrenteTrabalhoPlanejamentoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoPlanejamentoSnapshot, ModuloPlanejamento.FrenteTrabalhoPlanejamentoTableMapping>>();
            yield return CreateSingleton<FrenteTrabalhoPlanejamentoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioFrenteTrabalhoPlanejamento>();
            // This group registers the association adapter without an AssociacaoResponsavel
            // mapping provider in this builder. The other two Frente Trabalho groups and Motorista
            // follow the same five-entry shape.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<FrenteTrabalhoPlanejamento>>();

            // MicroPlanejamento
            yield return CreateSingleton<ModelTableMappingProvider<MicroPlanejamento, ModuloPlanejamento.MicroPlanejamentoTableMapping>>();
            // MicroPlanejamento repeats the six-entry Planejamento pattern, including its own
            // association mapping.
            yield return CreateSingleton<ModelTableMappingProvider<MicroPlanejamentoSnapshot, ModuloPlanejamento.MicroPlanejamentoTableMapping>>();
            yield return CreateSingleton<MicroPlanejamentoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioMicroPlanejamento>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<MicroPlanejamento>>();
            // The mapping here is AssociacaoMicroPlanejamentoResponsavelTableMapping, distinct
            // from the one used for Planejamento.
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<MicroPlanejamento>, ModuloPlanejamento.AssociacaoMicroPlanejamentoResponsavelTableMapping>>();

            // MicroPlanejamento - Frente Trabalho
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoMicroPlanejamento, ModuloPlanejamento.FrenteTrabalhoMicroPlanejamentoTableMapping>>();
            // Five entries, mirroring the Planejamento Frente Trabalho group with
            // FrenteTrabalhoMicroPlanejamentoTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoMicroPlanejamentoSnapshot, ModuloPlanejamento.FrenteTrabalhoMicroPlanejamentoTableMapping>>();
            yield return CreateSingleton<FrenteTrabalhoMicroPlanejamentoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioFrenteTrabalhoMicroPlanejamento>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<FrenteTrabalhoMicroPlanejamento>>();

            // OrdemServico
            yield return CreateSingleton<ModelTableMappingProvider<OrdemServico, ModuloPlanejamento.OrdemServicoTableMapping>>();
            // OrdemServico again uses six entries, and its snapshot shares
            // OrdemServicoTableMapping with the model.
            yield return CreateSingleton<ModelTableMappingProvider<OrdemServicoSnapshot, ModuloPlanejamento.OrdemServicoTableMapping>>();
            yield return CreateSingleton<OrdemServicoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioOrdemServico>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<OrdemServico>>();
            // The OrdemServico responsible association maps through
            // AssociacaoOrdemServicoResponsavelTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<OrdemServico>, ModuloPlanejamento.AssociacaoOrdemServicoResponsavelTableMapping>>();

            // OrdemServico - Frente Trabalho
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoOrdemServico, ModuloPlanejamento.FrenteTrabalhoOrdemServicoTableMapping>>();
            // Model and snapshot share FrenteTrabalhoOrdemServicoTableMapping, in the same
            // five-entry shape as the other Frente Trabalho groups.
            yield return CreateSingleton<ModelTableMappingProvider<FrenteTrabalhoOrdemServicoSnapshot, ModuloPlanejamento.FrenteTrabalhoOrdemServicoTableMapping>>();
            yield return CreateSingleton<FrenteTrabalhoOrdemServicoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioFrenteTrabalhoOrdemServico>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<FrenteTrabalhoOrdemServico>>();

            // Motorista
            yield return CreateSingleton<ModelTableMappingProvider<Motorista, ModuloPlanejamento.MotoristaTableMapping>>();
            // Motorista closes the list with the five-entry pattern, and its snapshot shares
            // MotoristaTableMapping with the model.
            yield return CreateSingleton<ModelTableMappingProvider<MotoristaSnapshot, ModuloPlanejamento.MotoristaTableMapping>>();
            yield return CreateSingleton<MotoristaDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioMotorista>();
            // This is the last registration the iterator yields.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Motorista>>();
        }
    }
}
