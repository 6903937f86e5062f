/*
 * Registers the persistence pieces of the local module for the Bloco, Fazenda and Talhao
 * aggregates and passes them to ImmutableContainerBuilder with the flag true. Each aggregate gets
 * six registrations: model and snapshot mapping providers over one shared table mapping, a
 * database adapter, a repository, an AssociacaoResponsavelDatabaseAdapter closed over the
 * aggregate, and a provider that maps AssociacaoResponsavel of that aggregate.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoTalhao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class ModuloLocalContainerBuilder : ImmutableContainerBuilder
    {
        public ModuloLocalContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields 18 registrations, six per aggregate, and builds them lazily on each enumeration.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ModelTableMappingProvider<Bloco, BlocoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<BlocoSnapshot, BlocoTableMapping>>();
            yield return CreateSingleton<BlocoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioBloco>();
            // The association adapter type is generic over the aggregate, but each aggregate
            // supplies its own association table mapping on the next line. For example, Bloco uses
            // AssociacaoBlocoResponsavelTableMapping and Talhao uses
            // AssociacaoTalhaoResponsavelTableMapping.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Bloco>>();
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Bloco>, AssociacaoBlocoResponsavelTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<Fazenda, FazendaTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<FazendaSnapshot, FazendaTableMapping>>();
            yield return CreateSingleton<FazendaDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioFazenda>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Fazenda>>();
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Fazenda>, AssociacaoFazendaResponsavelTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<Talhao, TalhaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TalhaoSnapshot, TalhaoTableMapping>>();
            yield return CreateSingleton<TalhaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTalhao>();
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Talhao>>();
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Talhao>, AssociacaoTalhaoResponsavelTableMapping>>();
        }
    }
}
