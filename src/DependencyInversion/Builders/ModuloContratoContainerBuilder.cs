/*
 * Builds the dependency container for the contract module from a fixed list of registrations for
 * four aggregates: ContratoEstrategico, ContratoTatico, ContratoOperacional and
 * ReceitaContratoOperacional. The constructor hands the sequence from GetRegistrations and the
 * flag true to the base builder. Each aggregate yields the same four CreateSingleton entries in a
 * fixed order: model mapping provider, snapshot mapping provider, database adapter, database
 * repository. That makes 16 entries in total.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato;
    using System.Collections.Generic;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure;
    using Solribex.Infrastructure.DependencyInversion;
    using DE = Solribex.Capacidade.Dominio.Escritorio;
    using AgregadoContratoEstrategico = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico;
    using AgregadoContratoTatico = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico;
    using AgregadoContratoOperacional = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional;
    using AgregadoReceitaContratoOperacional = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoReceitaContratoOperacional;

    /// <summary>
    /// Cria os componentes do módulo Contrato.
    /// </summary>
    internal sealed class ModuloContratoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// Cria uma nova instância de <see cref="ModuloContratoContainerBuilder"/>.
        /// </summary>
        public ModuloContratoContainerBuilder()
            : base(GetRegistrations(), true)
        {
            // Nada a fazer.
        }

        /// <summary>
        /// Obtém os registros de dependências.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // The registrations are produced lazily by this iterator and run only when the base
            // builder enumerates them. The DE.Modelo prefix selects the domain model type, since
            // the AgregadoContratoEstrategico alias resolves to the Infrastructure namespace
            // instead.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategico, ContratoEstrategicoTableMapping>>(null);
            // Model and snapshot are both mapped through ContratoEstrategicoTableMapping, so
            // editing that class changes both providers at once.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoContratoEstrategico.ContratoEstrategicoSnapshot, ContratoEstrategicoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoEstrategico.ContratoEstrategicoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoEstrategico.DatabaseRepositorioContratoEstrategico>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloContrato.AgregadoContratoTatico.ContratoTatico, ContratoTaticoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoContratoTatico.ContratoTaticoSnapshot, ContratoTaticoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoTatico.ContratoTaticoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoTatico.DatabaseRepositorioContratoTatico>(null);

            // ContratoOperacional and ReceitaContratoOperacional are registered as separate
            // aggregates, each with its own mapping class, adapter and repository, even though
            // their names overlap.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloContrato.AgregadoContratoOperacional.ContratoOperacional, ContratoOperacionalTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoContratoOperacional.ContratoOperacionalSnapshot, ContratoOperacionalTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoOperacional.ContratoOperacionalDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoContratoOperacional.DatabaseRepositorioContratoOperacional>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional.ReceitaContratoOperacional, ReceitaContratoOperacionalTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoReceitaContratoOperacional.ReceitaContratoOperacionalSnapshot, ReceitaContratoOperacionalTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoReceitaContratoOperacional.ReceitaContratoOperacionalDatabaseAdapter>(null);
            // Final entry. Unlike the company module, no responsible-association entries are
            // registered for any contract aggregate.
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoReceitaContratoOperacional.DatabaseRepositorioReceitaContratoOperacional>(null);
        }
    }
}
