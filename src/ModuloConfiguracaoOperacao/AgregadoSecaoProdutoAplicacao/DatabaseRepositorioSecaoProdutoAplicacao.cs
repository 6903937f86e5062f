/*
 * Persists applied product sections through a versioned base repository that receives the generic
 * insert, find, update, delete, existence and table factories and the connection manager. Two
 * operations are added: issuing new identities from an Int32 generator scoped to the
 * SecaoProdutoAplicacao type, and checking whether a name text is already stored. The name check
 * is a query created once in the constructor from its own factory and executed per call. The
 * explicit Existe forwards the read interface to the base, so a single instance serves both the
 * write and read repository interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao
{
    /// <summary>
    /// Stores applied product sections using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioSecaoProdutoAplicacao : BancoDadosRepositorioVersionadoComIdentidade<SecaoProdutoAplicacao, SecaoProdutoAplicacaoSnapshot, IdentidadeSecaoProdutoAplicacao>, RepositorioSecaoProdutoAplicacao, RepositorioLeituraSecaoProdutoAplicacao
    {
        /// <summary>
        /// Created once in the constructor and reused for every NomeExiste call; it is given the
        /// name text and answers whether a stored row matches it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// All factories except nameExistsFactory are handed to the base, so the versioned row
        /// operations for sections come from there; the name query is the only one kept locally.
        /// </summary>
        public DatabaseRepositorioSecaoProdutoAplicacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<SecaoProdutoAplicacao>> identityGenerator, CreateTableFactory<SecaoProdutoAplicacao> createTableFactory, ExistsFactory<SecaoProdutoAplicacao, IdentidadeSecaoProdutoAplicacao> existsFactory, NameExistsFactory<SecaoProdutoAplicacao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<SecaoProdutoAplicacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<SecaoProdutoAplicacaoSnapshot, IdentidadeSecaoProdutoAplicacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<SecaoProdutoAplicacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<SecaoProdutoAplicacaoSnapshot, IdentidadeSecaoProdutoAplicacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the SecaoProdutoAplicacao type.
        /// </summary>
        public async Task<IdentidadeSecaoProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // This only obtains a number; nothing is stored until a section built with this
            // identity is inserted through the base. The cancellation token is handed on to the
            // generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeSecaoProdutoAplicacao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored applied product section.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only nome.Valor is sent, so the answer depends on the text alone, with no regard to
            // which applied product the section belongs to; a section already stored under that
            // text, the caller's own included, yields true.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation routing the read interface's Existe to the base Existe, so both
        /// interfaces share one existence check.
        /// </summary>
        Task<bool> RepositorioLeituraSecaoProdutoAplicacao.Existe(IdentidadeSecaoProdutoAplicacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
