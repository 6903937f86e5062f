/*
 * Registers the Missao and ReceitaMissao aggregates and hands the sequence to
 * ImmutableContainerBuilder with the flag true. Each aggregate gets the same group of four used in
 * the event module: model and snapshot table-mapping providers over one shared mapping, a database
 * adapter and a repository.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoReceitaMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class ModuloMissaoContainerBuilder : ImmutableContainerBuilder
    {
        public ModuloMissaoContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields eight registrations, built lazily each time the sequence is enumerated. Unlike
        /// the Local and Pessoa builders, this list has no AssociacaoResponsavel registrations.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ModelTableMappingProvider<Missao, MissaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<MissaoSnapshot, MissaoTableMapping>>();
            yield return CreateSingleton<MissaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioMissao>();
            yield return CreateSingleton<ModelTableMappingProvider<ReceitaMissao, ReceitaMissaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<ReceitaMissaoSnapshot, ReceitaMissaoTableMapping>>();
            yield return CreateSingleton<ReceitaMissaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioReceitaMissao>();
        }
    }
}
