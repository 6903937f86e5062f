/*
 * Builds an immutable container for the versioning module, handing the base class the
 * registrations from GetRegistrations together with a true flag. All five are created through
 * CreateSingleton: two mapping providers for Versao and VersaoSnapshot that share
 * VersaoGicTableMapping, then the database adapter, RestaurarVersaoQuery and the repository.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    using System.Collections.Generic;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVersionamento.AgregadoVersao;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure.DependencyInversion;

    internal sealed class ModuloVersionamentoContainerBuilder : ImmutableContainerBuilder
    {
        public ModuloVersionamentoContainerBuilder()
            : base(GetRegistrations(), true)
        {
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            #region ModuloVersionamento

            yield return CreateSingleton<ModelTableMappingProvider<Versao, VersaoGicTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<VersaoSnapshot, VersaoGicTableMapping>>();
            yield return CreateSingleton<VersaoDatabaseAdapter>();
            // RestaurarVersaoQuery sits between the adapter and the repository and is the only
            // query type among these registrations.
            yield return CreateSingleton<RestaurarVersaoQuery>();
            yield return CreateSingleton<DatabaseRepositorioVersao>();

            #endregion ModuloVersionamento
        }
    }
}
