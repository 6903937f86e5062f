/*
 * Persists fleet-activity links by handing every query factory and the connection manager to the
 * versioned base repository. The find, update and delete factories are typed on
 * FrotaAtividadeSnapshot, the type that carries the stored version. The class adds only a
 * read-interface route to the base existence check.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoFrotaAtividade
{
    /// <summary>
    /// Database repository for FrotaAtividade, with versioned persistence from the shared base class. Its
    /// key is the pair of ids, so it has no name check and hands out no identities.
    /// </summary>
    internal sealed class DatabaseRepositorioFrotaAtividade : BancoDadosRepositorioVersionadoComIdentidade<FrotaAtividade, FrotaAtividadeSnapshot, IdentidadeFrotaAtividade>,
        RepositorioFrotaAtividade, RepositorioLeituraFrotaAtividade
    {
        /// <summary>
        /// The type-scoped identity generator is only passed on to the base constructor. No method
        /// in this class reads it.
        /// </summary>
        public DatabaseRepositorioFrotaAtividade(
            Int32IdentityGenerator<ByTypeIdentityScope<FrotaAtividade>> identityGenerator,
            CreateTableFactory<FrotaAtividade> createTableFactory,
            ExistsFactory<FrotaAtividade, IdentidadeFrotaAtividade> existsFactory,
            InsertOneEntityFactory<FrotaAtividade> insertOneFactory,
            FindOneEntityFactory<FrotaAtividadeSnapshot, IdentidadeFrotaAtividade> findOneFactory,
            UpdateOneEntityFactory<FrotaAtividadeSnapshot> updateOneFactory,
            DeleteOneEntityFactory<FrotaAtividadeSnapshot, IdentidadeFrotaAtividade> deleteOneFactory,
            ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Explicit implementation, so callers holding only RepositorioLeituraFrotaAtividade reach
        /// the base class's Existe.
        /// </summary>
        Task<bool> RepositorioLeituraFrotaAtividade.Existe(IdentidadeFrotaAtividade identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
