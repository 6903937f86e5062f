/*
 * Persists applied products through a versioned base repository that is given the insert, find,
 * update, delete, existence and table factories together with the connection manager. On top of
 * that it issues new identities from an Int32 generator scoped to the ProdutoAplicacao type and
 * checks whether a name text is already stored. The name check is a query created once from its
 * own factory in the constructor and executed per call. The explicit Existe forwards the read
 * interface to the base, so one instance serves both the write and read interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao
{
    /// <summary>
    /// Stores applied products using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioProdutoAplicacao : BancoDadosRepositorioVersionadoComIdentidade<ProdutoAplicacao, ProdutoAplicacaoSnapshot, IdentidadeProdutoAplicacao>, RepositorioProdutoAplicacao, RepositorioLeituraProdutoAplicacao
    {
        /// <summary>
        /// Created once at construction and shared by every NomeExiste call; input is the name
        /// text, output whether any stored row matches it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// nameExistsFactory is the one argument not passed to the base; everything else goes up,
        /// so insert, find, update, delete and existence all behave as the base defines them.
        /// </summary>
        public DatabaseRepositorioProdutoAplicacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<ProdutoAplicacao>> identityGenerator, CreateTableFactory<ProdutoAplicacao> createTableFactory, ExistsFactory<ProdutoAplicacao, IdentidadeProdutoAplicacao> existsFactory, NameExistsFactory<ProdutoAplicacao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<ProdutoAplicacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ProdutoAplicacaoSnapshot, IdentidadeProdutoAplicacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ProdutoAplicacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ProdutoAplicacaoSnapshot, IdentidadeProdutoAplicacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the ProdutoAplicacao type.
        /// </summary>
        public async Task<IdentidadeProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Only a number is produced here; nothing is stored until an applied product built
            // with this identity is inserted through the base. The cancellation token is passed to
            // the generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeProdutoAplicacao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored applied product.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // The NomeEntidade is reduced to its Valor string before the query runs, so the result
            // depends on the text only; a row already stored with that text, the caller's own
            // included, makes it true.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation sending the read interface's Existe to the base Existe, so reads
        /// and writes share one existence check.
        /// </summary>
        Task<bool> RepositorioLeituraProdutoAplicacao.Existe(IdentidadeProdutoAplicacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
