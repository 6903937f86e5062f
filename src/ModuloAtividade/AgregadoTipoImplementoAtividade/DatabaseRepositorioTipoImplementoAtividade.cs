/*
 * Provides database persistence for activity implement types by wiring injected factories into a
 * generic versioned repository base. The base class holds the create, insert, find, update, delete
 * and existence logic. This class supplies the type arguments, passes its dependencies through,
 * and exposes the inherited existence check through the read-only repository interface. It
 * implements both the writable and the read-only repository contracts.
 */
using System.Threading.Tasks;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Aplicacao;
using Solribex.Infrastructure;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplementoAtividade
{
    /// <summary>
    /// The type arguments are the domain entity, its versioned snapshot and its identity type, in
    /// the order the base repository expects.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoImplementoAtividade : BancoDadosRepositorioVersionadoComIdentidade
        <TipoImplementoAtividade, TipoImplementoAtividadeSnapshot, IdentidadeTipoImplementoAtividade>, RepositorioTipoImplementoAtividade,
        RepositorioLeituraTipoImplementoAtividade
    {
        /// <summary>
        /// Only the insert factory works with the plain entity, while find, update and delete use
        /// the snapshot type, which carries the version. Every dependency goes to the base
        /// unchanged and in the same order.
        /// </summary>
        public DatabaseRepositorioTipoImplementoAtividade(
            Int32IdentityGenerator<ByTypeIdentityScope<TipoImplementoAtividade>> identityGenerator,
            CreateTableFactory<TipoImplementoAtividade> createTableFactory,
            ExistsFactory<TipoImplementoAtividade, IdentidadeTipoImplementoAtividade> existsFactory,
            InsertOneEntityFactory<TipoImplementoAtividade> insertOneFactory,
            FindOneEntityFactory<TipoImplementoAtividadeSnapshot, IdentidadeTipoImplementoAtividade> findOneFactory,
            UpdateOneEntityFactory<TipoImplementoAtividadeSnapshot> updateOneFactory,
            DeleteOneEntityFactory<TipoImplementoAtividadeSnapshot, IdentidadeTipoImplementoAtividade> deleteOneFactory,
            ConnectionManager connectionManager) : base(
            identityGenerator,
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
        /// This explicit interface member is reachable only through a read-only repository
        /// reference. It forwards the identity and cancellation token to the inherited existence
        /// check.
        /// </summary>
        Task<bool> RepositorioLeituraTipoImplementoAtividade.Existe(IdentidadeTipoImplementoAtividade identidade
            , System.Threading.CancellationToken cancellationToken)
        {
            return base.Existe(identidade, cancellationToken);
        }
    }
}
