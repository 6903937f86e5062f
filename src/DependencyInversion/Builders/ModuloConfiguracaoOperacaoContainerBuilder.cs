/*
 * Builds the dependency container for the operation configuration module from a fixed list of
 * registrations for eight aggregates: ConfiguracaoOperacao, ProdutoAplicacao,
 * SecaoProdutoAplicacao, Controlador, and a Sensor aggregate for each of those four. The
 * constructor passes the sequence from GetRegistrations to the base builder along with the flag
 * true, and adds no logic of its own. Each aggregate contributes the same block of four
 * CreateSingleton entries, in this order: a table mapping provider for the domain model type, one
 * for its snapshot type, the database adapter and the database repository. That makes 32 entries
 * in all. Adding an aggregate means adding another such block.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao;
    using System.Collections.Generic;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure;
    using Solribex.Infrastructure.DependencyInversion;
    using DE = Solribex.Capacidade.Dominio.Escritorio;
    using AgregadoConfiguracaoOperacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;
    using AgregadoProdutoAplicacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;
    using AgregadoSecaoProdutoAplicacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;
    using AgregadoControlador = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoControlador;
    using AgregadoSensorConfiguracaoOperacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;
    using AgregadoSensorProdutoAplicacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;
    using AgregadoSensorSecaoProdutoAplicacao = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;
    using AgregadoSensorControlador = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorControlador;

    /// <summary>
    /// Cria os componentes do módulo Configuração Operação.
    /// </summary>
    internal sealed class ModuloConfiguracaoOperacaoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// Cria uma nova instância de <see cref="ModuloConfiguracaoOperacaoContainerBuilder"/>.
        /// </summary>
        public ModuloConfiguracaoOperacaoContainerBuilder()
            : base(GetRegistrations(), true)
        {
            // Nada a fazer.
        }

        /// <summary>
        /// Obtém os registros de dependências.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // GetRegistrations is an iterator, so none of these CreateSingleton calls runs until
            // the base builder enumerates the sequence. Each fresh enumeration runs them all
            // again. The DE prefix is required here because the AgregadoConfiguracaoOperacao alias
            // points into the Infrastructure namespace, and DE.Modelo is how the domain model type
            // of the same aggregate is reached.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao.ConfiguracaoOperacao, ConfiguracaoOperacaoTableMapping>>(null);
            // The snapshot provider reuses ConfiguracaoOperacaoTableMapping, so the model and its
            // snapshot share one mapping definition, and a change to that class affects both
            // providers.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoConfiguracaoOperacao.ConfiguracaoOperacaoSnapshot, ConfiguracaoOperacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoConfiguracaoOperacao.ConfiguracaoOperacaoDatabaseAdapter>(null);
            // The repository entry closes the block. Every later block keeps the same order of
            // model mapping, snapshot mapping, adapter, repository.
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoConfiguracaoOperacao.DatabaseRepositorioConfiguracaoOperacao>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao.ProdutoAplicacao, ProdutoAplicacaoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoProdutoAplicacao.ProdutoAplicacaoSnapshot, ProdutoAplicacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoProdutoAplicacao.ProdutoAplicacaoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoProdutoAplicacao.DatabaseRepositorioProdutoAplicacao>(null);

            // SecaoProdutoAplicacao has its own SecaoProdutoAplicacaoTableMapping rather than
            // sharing the ProdutoAplicacao one, so each aggregate's pair of providers is tied only
            // to its own mapping class.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao.SecaoProdutoAplicacao, SecaoProdutoAplicacaoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoSecaoProdutoAplicacao.SecaoProdutoAplicacaoSnapshot, SecaoProdutoAplicacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSecaoProdutoAplicacao.SecaoProdutoAplicacaoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSecaoProdutoAplicacao.DatabaseRepositorioSecaoProdutoAplicacao>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador.Controlador, ControladorTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoControlador.ControladorSnapshot, ControladorTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoControlador.ControladorDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoControlador.DatabaseRepositorioControlador>(null);

            // The sensor aggregates begin here. Each one mirrors a non-sensor aggregate above but
            // gets its own model type, snapshot type, table mapping, adapter and repository, with
            // no types shared between a sensor block and its counterpart.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao.SensorConfiguracaoOperacao, SensorConfiguracaoOperacaoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoSensorConfiguracaoOperacao.SensorConfiguracaoOperacaoSnapshot, SensorConfiguracaoOperacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorConfiguracaoOperacao.SensorConfiguracaoOperacaoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorConfiguracaoOperacao.DatabaseRepositorioSensorConfiguracaoOperacao>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao.SensorProdutoAplicacao, SensorProdutoAplicacaoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoSensorProdutoAplicacao.SensorProdutoAplicacaoSnapshot, SensorProdutoAplicacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorProdutoAplicacao.SensorProdutoAplicacaoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorProdutoAplicacao.DatabaseRepositorioSensorProdutoAplicacao>(null);

            // As in every block, the model type is written through DE.Modelo because the short
            // alias of the same name resolves to the Infrastructure namespace, where only the
            // snapshot, adapter and repository types are taken from.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao.SensorSecaoProdutoAplicacao, SensorSecaoProdutoAplicacaoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoSensorSecaoProdutoAplicacao.SensorSecaoProdutoAplicacaoSnapshot, SensorSecaoProdutoAplicacaoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorSecaoProdutoAplicacao.SensorSecaoProdutoAplicacaoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorSecaoProdutoAplicacao.DatabaseRepositorioSensorSecaoProdutoAplicacao>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador.SensorControlador, SensorControladorTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoSensorControlador.SensorControladorSnapshot, SensorControladorTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorControlador.SensorControladorDatabaseAdapter>(null);
            // Last of the 32 entries. The sequence ends when this yield returns, and the base
            // builder receives nothing more from this module.
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoSensorControlador.DatabaseRepositorioSensorControlador>(null);
        }
    }
}
