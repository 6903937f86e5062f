/*
 * Persists activity types through the versioned base repository and adds two operations of its
 * own. One builds new identities from the base class's generator. The other checks whether a name
 * is already in use, through a query created once from its factory. The remaining factories pass
 * straight to the base constructor, and the read interface's Existe is routed to the base method.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoAtividade
{
    /// <summary>
    /// Repository for activity types. It adds identity generation and a name-existence check to
    /// the versioned base repository.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoAtividade :
        BancoDadosRepositorioVersionadoComIdentidade<TipoAtividade, TipoAtividadeSnapshot, IdentidadeTipoAtividade>, RepositorioTipoAtividade, RepositorioLeituraTipoAtividade
    {
        /// <summary>
        /// Created once in the constructor and reused by every NomeExiste call on this instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTipoAtividade
        (
            Int32IdentityGenerator<ByTypeIdentityScope<TipoAtividade>> identityGenerator,
            CreateTableFactory<TipoAtividade> createTableFactory,
            ExistsFactory<TipoAtividade, IdentidadeTipoAtividade> existsFactory,
            NameExistsFactory<TipoAtividade> nameExistsFactory,
            InsertOneEntityFactory<TipoAtividade> insertOneFactory,
            FindOneEntityFactory<TipoAtividadeSnapshot, IdentidadeTipoAtividade> findOneFactory,
            UpdateOneEntityFactory<TipoAtividadeSnapshot> updateOneFactory,
            DeleteOneEntityFactory<TipoAtividadeSnapshot, IdentidadeTipoAtividade> deleteOneFactory,
            ConnectionManager connectionManager
        ) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The query is built after the base constructor has run, once per repository instance
            // rather than once per call.
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Identities come from a generator scoped by the TipoAtividade type, so the numbers are
        /// drawn from their own sequence.
        /// </summary>
        public async Task<IdentidadeTipoAtividade> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator's next number becomes the identity. For example, 42 gives
            // IdentidadeTipoAtividade(42).
            int value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoAtividade(value);
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only nome.Valor is passed to the query. A null nome throws NullReferenceException
            // before the query runs.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation, so a caller holding only RepositorioLeituraTipoAtividade
        /// reaches the base class's Existe.
        /// </summary>
        Task<bool> RepositorioLeituraTipoAtividade.Existe(IdentidadeTipoAtividade identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
