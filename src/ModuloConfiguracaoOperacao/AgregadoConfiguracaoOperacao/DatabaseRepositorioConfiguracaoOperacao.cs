/*
 * Persists operation set-ups through the generic versioned repository base. That base receives the
 * id generator, the connection manager and the create, exists, insert, find, update and delete
 * factories. The name-existence query is the one piece built here, once, in the constructor. The
 * class serves both the write interface and the read interface, and the latter's Existe is routed
 * to the inherited check.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao
{
    /// <summary>
    /// Stores operation set-ups using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioConfiguracaoOperacao : BancoDadosRepositorioVersionadoComIdentidade<ConfiguracaoOperacao, ConfiguracaoOperacaoSnapshot, IdentidadeConfiguracaoOperacao>, RepositorioConfiguracaoOperacao, RepositorioLeituraConfiguracaoOperacao
    {
        /// <summary>
        /// Built once and kept for the repository's lifetime; it maps a raw name string to whether
        /// a stored set-up already has it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioConfiguracaoOperacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<ConfiguracaoOperacao>> identityGenerator, CreateTableFactory<ConfiguracaoOperacao> createTableFactory, ExistsFactory<ConfiguracaoOperacao, IdentidadeConfiguracaoOperacao> existsFactory, NameExistsFactory<ConfiguracaoOperacao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<ConfiguracaoOperacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ConfiguracaoOperacaoSnapshot, IdentidadeConfiguracaoOperacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ConfiguracaoOperacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ConfiguracaoOperacaoSnapshot, IdentidadeConfiguracaoOperacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Runs after the base constructor; the name factory is kept out of the base and used
            // only here.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the ConfiguracaoOperacao type.
        /// </summary>
        public async Task<IdentidadeConfiguracaoOperacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Each call consumes one more number and passes the cancellation token on. A row with
            // the id exists only after a separate insert.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeConfiguracaoOperacao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored operation set-up.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the name's Valor string reaches the query, not the NomeEntidade wrapper.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// The unqualified Existe binds to the inherited base method, not to this explicit
        /// implementation, because explicit interface members cannot be called by simple name. This
        /// line therefore forwards instead of recursing.
        /// </summary>
        Task<bool> RepositorioLeituraConfiguracaoOperacao.Existe(IdentidadeConfiguracaoOperacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
