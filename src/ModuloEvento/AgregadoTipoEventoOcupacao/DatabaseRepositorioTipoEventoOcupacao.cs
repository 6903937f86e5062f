/*
 * Persists occupation event types through a versioned base class, which takes the id generator,
 * the table, exists, insert, find, update and delete factories and the connection manager. This
 * class adds new-id creation, a name lookup and an explicit read-interface Existe. The name query
 * is built once in the constructor and reused by every NomeExiste call. Loaded entities are
 * snapshots, so the stored version stays with each one for later updates and deletes.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoOcupacao
{
    /// <summary>
    /// Stores occupation event types using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoEventoOcupacao : BancoDadosRepositorioVersionadoComIdentidade<TipoEventoOcupacao, TipoEventoOcupacaoSnapshot, IdentidadeTipoEventoOcupacao>, RepositorioTipoEventoOcupacao, RepositorioLeituraTipoEventoOcupacao
    {
        /// <summary>
        /// Takes the bare name string and returns whether a matching row exists; it is created once
        /// and never reassigned.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTipoEventoOcupacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<TipoEventoOcupacao>> identityGenerator, CreateTableFactory<TipoEventoOcupacao> createTableFactory, ExistsFactory<TipoEventoOcupacao, IdentidadeTipoEventoOcupacao> existsFactory, NameExistsFactory<TipoEventoOcupacao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoEventoOcupacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoEventoOcupacaoSnapshot, IdentidadeTipoEventoOcupacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoEventoOcupacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoEventoOcupacaoSnapshot, IdentidadeTipoEventoOcupacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Creating the query here instead of per call means each NomeExiste call runs this
            // same query object.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the TipoEventoOcupacao type.
        /// </summary>
        public async Task<IdentidadeTipoEventoOcupacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator's int is used unchanged, so a next id of 42 becomes identity 42.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoEventoOcupacao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored occupation event type.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the name text goes to the query and no id is passed. When an existing type is
            // renamed to its own current name, that name therefore also counts as existing.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// The read interface is implemented explicitly and forwards to the base Existe, so callers
        /// holding either interface get the same lookup.
        /// </summary>
        Task<bool> RepositorioLeituraTipoEventoOcupacao.Existe(IdentidadeTipoEventoOcupacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
