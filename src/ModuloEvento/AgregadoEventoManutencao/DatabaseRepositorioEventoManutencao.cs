/*
 * Persists maintenance events by delegating table creation, existence, insert, find, update and
 * delete to the versioned base repository, which gets its factories and the connection manager.
 * The class itself adds two operations. It creates new typed ids from the generator scoped to
 * EventoManutencao, and it checks name use through a query built once from NameExistsFactory and
 * reused on every call. The read-only interface's existence check is forwarded to the base.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoManutencao
{
    /// <summary>
    /// Stores maintenance events using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioEventoManutencao : BancoDadosRepositorioVersionadoComIdentidade<EventoManutencao, EventoManutencaoSnapshot, IdentidadeEventoManutencao>, RepositorioEventoManutencao, RepositorioLeituraEventoManutencao
    {
        /// <summary>
        /// Built a single time in the constructor. It maps a name string to whether a stored
        /// maintenance event already uses it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// The name factory stays here. The remaining factories, the identity generator and the
        /// connection manager all pass to the base in its parameter order.
        /// </summary>
        public DatabaseRepositorioEventoManutencao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<EventoManutencao>> identityGenerator, CreateTableFactory<EventoManutencao> createTableFactory, ExistsFactory<EventoManutencao, IdentidadeEventoManutencao> existsFactory, NameExistsFactory<EventoManutencao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<EventoManutencao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<EventoManutencaoSnapshot, IdentidadeEventoManutencao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<EventoManutencaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<EventoManutencaoSnapshot, IdentidadeEventoManutencao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Creating the query once means each NomeExiste call only executes it.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the EventoManutencao type.
        /// </summary>
        public async Task<IdentidadeEventoManutencao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Gets the next integer from the type-scoped generator, with the cancellation token
            // passed on to it.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wraps the integer in IdentidadeEventoManutencao, the only form in which ids leave
            // the repository.
            return new IdentidadeEventoManutencao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored maintenance event.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Sends only the string inside NomeEntidade to the query, so the check compares that
            // text.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit member for RepositorioLeituraEventoManutencao that forwards to the inherited
        /// Existe. Read-only callers and full-repository callers therefore share one check.
        /// </summary>
        Task<bool> RepositorioLeituraEventoManutencao.Existe(IdentidadeEventoManutencao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
