/*
 * Persists the TipoImplemento aggregate through a versioned, identity-based repository base class,
 * and adds identity creation and a name-existence check. The constructor passes most query
 * factories and the connection manager straight to the base class. It keeps only the
 * name-existence query, which it builds once from its own factory. New identities come from an
 * Int32 generator scoped by the TipoImplemento type and are wrapped in IdentidadeTipoImplemento
 * before callers receive them.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplemento
{
    /// <summary>
    /// One instance serves both the write interface RepositorioTipoImplemento and the read
    /// interface RepositorioLeituraTipoImplemento, so both use the same queries and connection
    /// manager.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoImplemento :
        BancoDadosRepositorioVersionadoComIdentidade<TipoImplemento, TipoImplementoSnapshot, IdentidadeTipoImplemento>, RepositorioTipoImplemento, RepositorioLeituraTipoImplemento
    {
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTipoImplemento
        (
            Int32IdentityGenerator<ByTypeIdentityScope<TipoImplemento>> identityGenerator,
            CreateTableFactory<TipoImplemento> createTableFactory,
            ExistsFactory<TipoImplemento, IdentidadeTipoImplemento> existsFactory,
            NameExistsFactory<TipoImplemento> nameExistsFactory,
            Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoImplemento> insertOneFactory,
            Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoImplementoSnapshot, IdentidadeTipoImplemento> findOneFactory,
            Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoImplementoSnapshot> updateOneFactory,
            Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoImplementoSnapshot, IdentidadeTipoImplemento> deleteOneFactory,
            ConnectionManager connectionManager
        ) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Built once per repository instance and reused by every NomeExiste call; the other
            // factories are consumed by the base constructor instead.
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        public async Task<IdentidadeTipoImplemento> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator hands back only a raw int; it is wrapped here so callers never deal
            // with a bare number.
            int value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoImplemento(value);
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the string value inside the name reaches the query, and its bool result is
            // returned unchanged.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation: calls made through RepositorioLeituraTipoImplemento are
        /// forwarded to the base class's Existe with the same identity and token.
        /// </summary>
        Task<bool> RepositorioLeituraTipoImplemento.Existe(IdentidadeTipoImplemento identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
