/*
 * Persists occupation events by handing the base class the factories for table creation,
 * id-existence checks, insert, find, update and delete, and adds id generation and a name check on
 * top. The name-exists query is built once in the constructor and reused by every NomeExiste call
 * on the instance. New ids come from the injected Int32 generator, which is scoped to the
 * EventoOcupacao type, and are wrapped as IdentidadeEventoOcupacao. The read interface's Existe is
 * routed to the inherited implementation, so both interfaces answer id checks the same way.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoOcupacao
{
    /// <summary>
    /// Stores occupation events using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioEventoOcupacao : BancoDadosRepositorioVersionadoComIdentidade<EventoOcupacao, EventoOcupacaoSnapshot, IdentidadeEventoOcupacao>, RepositorioEventoOcupacao, RepositorioLeituraEventoOcupacao
    {
        /// <summary>
        /// Built once in the constructor and shared by all NomeExiste calls on this instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// Every factory goes to the base except nameExistsFactory, which this class consumes
        /// itself.
        /// </summary>
        public DatabaseRepositorioEventoOcupacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<EventoOcupacao>> identityGenerator, CreateTableFactory<EventoOcupacao> createTableFactory, ExistsFactory<EventoOcupacao, IdentidadeEventoOcupacao> existsFactory, NameExistsFactory<EventoOcupacao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<EventoOcupacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<EventoOcupacaoSnapshot, IdentidadeEventoOcupacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<EventoOcupacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<EventoOcupacaoSnapshot, IdentidadeEventoOcupacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Create runs once here rather than per name check.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the EventoOcupacao type.
        /// </summary>
        public async Task<IdentidadeEventoOcupacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Each call draws one value from the generator; the value is wrapped unchanged, so the
            // returned id's Valor is exactly what the generator produced.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeEventoOcupacao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored occupation event.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the plain string inside nome is sent as the query argument; a null nome throws
            // before the query runs.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation, so callers holding only the read interface reach the same
        /// inherited Existe as callers of the class.
        /// </summary>
        Task<bool> RepositorioLeituraEventoOcupacao.Existe(IdentidadeEventoOcupacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
