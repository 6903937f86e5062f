/*
 * Persists the link between a work front and a planning, keyed by the pair of their identities, by
 * handing every storage step to the versioned base repository. The constructor only forwards its
 * identity generator, its table-creation, exists, insert, find, update and delete factories and
 * the connection manager to the base. The class adds nothing but an explicit read-only Existe that
 * reuses the base check.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento
{
    /// <summary>
    /// Serves both the writable and the read-only repository contracts from one instance, so both
    /// work against the same table and connection manager.
    /// </summary>
    internal sealed class DatabaseRepositorioFrenteTrabalhoPlanejamento : BancoDadosRepositorioVersionadoComIdentidade<FrenteTrabalhoPlanejamento, FrenteTrabalhoPlanejamentoSnapshot, IdentidadeFrenteTrabalhoPlanejamento>,
                                                                          RepositorioFrenteTrabalhoPlanejamento,
                                                                          RepositorioLeituraFrenteTrabalhoPlanejamento
    {
        /// <summary>
        /// Creating, checking and inserting are typed to the entity, but find, update and delete
        /// are typed to the snapshot, since the snapshot is the type that carries the row Version.
        /// </summary>
        public DatabaseRepositorioFrenteTrabalhoPlanejamento(Int32IdentityGenerator<ByTypeIdentityScope<FrenteTrabalhoPlanejamento>> identityGenerator,
                                                             CreateTableFactory<FrenteTrabalhoPlanejamento> createTableFactory,
                                                             ExistsFactory<FrenteTrabalhoPlanejamento, IdentidadeFrenteTrabalhoPlanejamento> existsFactory,
                                                             InsertOneEntityFactory<FrenteTrabalhoPlanejamento> insertOneFactory,
                                                             FindOneEntityFactory<FrenteTrabalhoPlanejamentoSnapshot, IdentidadeFrenteTrabalhoPlanejamento> findOneFactory,
                                                             UpdateOneEntityFactory<FrenteTrabalhoPlanejamentoSnapshot> updateOneFactory,
                                                             DeleteOneEntityFactory<FrenteTrabalhoPlanejamentoSnapshot, IdentidadeFrenteTrabalhoPlanejamento> deleteOneFactory,
                                                             ConnectionManager connectionManager)
            : base(identityGenerator,
                   createTableFactory,
                   existsFactory,
                   insertOneFactory,
                   findOneFactory,
                   updateOneFactory,
                   deleteOneFactory,
                   connectionManager)
        {
        }

        /// <summary>
        /// Explicit implementation, so the read contract's Existe is reached only through that
        /// interface. It takes a required token and forwards to the base check on the composite
        /// work front and planning key.
        /// </summary>
        Task<bool> RepositorioLeituraFrenteTrabalhoPlanejamento.Existe(IdentidadeFrenteTrabalhoPlanejamento identidade,
                                                                       CancellationToken cancellationToken)
        {
            return base.Existe(identidade, cancellationToken);
        }
    }
}
