/*
 * Registers the persistence pieces for the Cargo and Pessoa aggregates and passes the lazily built
 * list to ImmutableContainerBuilder with the flag true. Both aggregates get model and snapshot
 * mapping providers over one shared table mapping, a database adapter and a repository. Only Cargo
 * also gets an AssociacaoResponsavel adapter and mapping.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class ModuloPessoaContainerBuilder : ImmutableContainerBuilder
    {
        public ModuloPessoaContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields ten registrations: six for Cargo, followed by four for Pessoa.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ModelTableMappingProvider<Cargo, CargoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<CargoSnapshot, CargoTableMapping>>();
            yield return CreateSingleton<CargoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioCargo>();
            // The association adapter and its provider are closed over Cargo and use
            // AssociacaoCargoResponsavelTableMapping. Pessoa has no matching pair in this list.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Cargo>>();
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Cargo>, AssociacaoCargoResponsavelTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<Pessoa, PessoaTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<PessoaSnapshot, PessoaTableMapping>>();
            yield return CreateSingleton<PessoaDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioPessoa>();
        }
    }
}
