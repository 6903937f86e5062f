/*
 * Builds an immutable dependency container for the vehicle module's persistence types. The
 * constructor passes the lazily produced sequence from GetRegistrations, with a true flag, to the
 * ImmutableContainerBuilder base, and every entry comes from CreateSingleton. Registrations are
 * grouped by aggregate: Dispositivo, Frota, RegistroFrenteTrabalhoVeiculo and Veiculo. Each group
 * lists its table mapping providers first, then a database adapter, then a repository.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    using System.Collections.Generic;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoDispositivo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoFrota;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoVeiculo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure.DependencyInversion;

    internal sealed class ModuloVeiculoContainerBuilder : ImmutableContainerBuilder
    {
        public ModuloVeiculoContainerBuilder()
            : base(GetRegistrations(), true)
        {
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the base class enumerates it. It yields 17
        /// registrations in declaration order, and adding a type here takes one more yield line.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            #region ModuloVeiculo

            // The model and its snapshot each get their own provider, but both share the
            // DispositivoTableMapping mapping type; Frota and Veiculo follow the same pairing.
            yield return CreateSingleton<ModelTableMappingProvider<Dispositivo, DispositivoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<DispositivoSnapshot, DispositivoTableMapping>>();
            yield return CreateSingleton<DispositivoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioDispositivo>();

            yield return CreateSingleton<ModelTableMappingProvider<Frota, FrotaTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<FrotaSnapshot, FrotaTableMapping>>();
            yield return CreateSingleton<FrotaDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioFrota>();
            // Only Frota also registers the generic AssociacaoResponsavel adapter and its mapping
            // provider, both closed over Frota, with the mapping paired to
            // AssociacaoFrotaResponsavelTableMapping.
            yield return CreateSingleton<AssociacaoResponsavelDatabaseAdapter<Frota>>();
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoResponsavel<Frota>, AssociacaoFrotaResponsavelTableMapping>>();

            // Unlike the other aggregates, no snapshot mapping provider is registered for
            // RegistroFrenteTrabalhoVeiculo.
            yield return CreateSingleton<ModelTableMappingProvider<RegistroFrenteTrabalhoVeiculo, RegistroFrenteTrabalhoVeiculoTableMapping>>();
            yield return CreateSingleton<RegistroFrenteTrabalhoVeiculoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioRegistroFrenteTrabalhoVeiculo>();

            yield return CreateSingleton<ModelTableMappingProvider<Veiculo, VeiculoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<VeiculoSnapshot, VeiculoTableMapping>>();
            yield return CreateSingleton<VeiculoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioVeiculo>();

            #endregion ModuloVeiculo
        }
    }
}
