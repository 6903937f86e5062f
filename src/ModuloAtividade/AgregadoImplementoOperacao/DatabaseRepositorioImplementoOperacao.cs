/*
 * Persists the limits of an implement in an operation, keyed by the implement and operation
 * identities. The constructor passes every factory and the connection manager straight to the
 * versioned base repository, typing find, update and delete on ImplementoOperacaoSnapshot so the
 * version read travels with the object. The only member added here routes the read interface's
 * existence check to the base.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplementoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplementoOperacao
{
    /// <summary>
    /// Database repository for ImplementoOperacao, with versioned persistence from the shared base class. Its
    /// key is the pair of ids, so it has no name check and hands out no identities.
    /// </summary>
    internal sealed class DatabaseRepositorioImplementoOperacao : BancoDadosRepositorioVersionadoComIdentidade<ImplementoOperacao, ImplementoOperacaoSnapshot, IdentidadeImplementoOperacao>,
        RepositorioImplementoOperacao, RepositorioLeituraImplementoOperacao
    {
        /// <summary>
        /// The identity generator scoped by ImplementoOperacao goes only to the base constructor.
        /// Nothing in this class draws from it.
        /// </summary>
        public DatabaseRepositorioImplementoOperacao(
            Int32IdentityGenerator<ByTypeIdentityScope<ImplementoOperacao>> identityGenerator,
            CreateTableFactory<ImplementoOperacao> createTableFactory,
            ExistsFactory<ImplementoOperacao, IdentidadeImplementoOperacao> existsFactory,
            InsertOneEntityFactory<ImplementoOperacao> insertOneFactory,
            FindOneEntityFactory<ImplementoOperacaoSnapshot, IdentidadeImplementoOperacao> findOneFactory,
            UpdateOneEntityFactory<ImplementoOperacaoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<ImplementoOperacaoSnapshot, IdentidadeImplementoOperacao> deleteOneFactory,
            ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Explicit implementation, so a caller holding only RepositorioLeituraImplementoOperacao
        /// gets the base class's Existe.
        /// </summary>
        Task<bool> RepositorioLeituraImplementoOperacao.Existe(IdentidadeImplementoOperacao identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
