/*
 * Persists alarm event types through the inherited versioned operations, handing the base the
 * factories for table creation, id-existence checks, insert, find, update and delete, and adds id
 * generation and a name check. The name-exists factory is turned into one query in the
 * constructor, and that query serves every NomeExiste call. New ids come from the injected Int32
 * generator scoped to the TipoEventoAlarme type and are wrapped as IdentidadeTipoEventoAlarme. The
 * read interface's Existe is forwarded to the inherited implementation, so both interfaces answer
 * id checks alike.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoAlarme
{
    /// <summary>
    /// Stores alarm event types using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoEventoAlarme : BancoDadosRepositorioVersionadoComIdentidade<TipoEventoAlarme, TipoEventoAlarmeSnapshot, IdentidadeTipoEventoAlarme>, RepositorioTipoEventoAlarme, RepositorioLeituraTipoEventoAlarme
    {
        /// <summary>
        /// Built once by the constructor and shared across all NomeExiste calls of this instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// nameExistsFactory is the one factory not passed to the base; this class builds its own
        /// query from it.
        /// </summary>
        public DatabaseRepositorioTipoEventoAlarme(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<TipoEventoAlarme>> identityGenerator, CreateTableFactory<TipoEventoAlarme> createTableFactory, ExistsFactory<TipoEventoAlarme, IdentidadeTipoEventoAlarme> existsFactory, NameExistsFactory<TipoEventoAlarme> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoEventoAlarme> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoEventoAlarmeSnapshot, IdentidadeTipoEventoAlarme> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoEventoAlarmeSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoEventoAlarmeSnapshot, IdentidadeTipoEventoAlarme> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Create is called once here; the resulting query is reused rather than rebuilt per
            // call.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the TipoEventoAlarme type.
        /// </summary>
        public async Task<IdentidadeTipoEventoAlarme> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Takes one value from the generator and wraps it unchanged, so the returned id's
            // Valor is the generated integer.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoEventoAlarme(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored alarm event type.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Sends the plain name string as the query argument; a null nome throws before any
            // query runs.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation that routes the read interface's Existe to the inherited one, so
        /// results match those of the class.
        /// </summary>
        Task<bool> RepositorioLeituraTipoEventoAlarme.Existe(IdentidadeTipoEventoAlarme identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
