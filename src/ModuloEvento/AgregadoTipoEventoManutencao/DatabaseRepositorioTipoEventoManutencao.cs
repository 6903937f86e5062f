/*
 * Persists maintenance event types through the inherited versioned operations, built from
 * factories for table creation, id-existence checks, insert, find, update and delete, and adds id
 * generation and a name check. The constructor turns the name-exists factory into one query, which
 * all NomeExiste calls on the instance then share. New ids come from the injected Int32 generator
 * scoped to the TipoEventoManutencao type and are wrapped as IdentidadeTipoEventoManutencao. The
 * read interface's Existe forwards to the inherited implementation, so id checks give the same
 * result through either interface.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoManutencao
{
    /// <summary>
    /// Stores maintenance event types using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoEventoManutencao : BancoDadosRepositorioVersionadoComIdentidade<TipoEventoManutencao, TipoEventoManutencaoSnapshot, IdentidadeTipoEventoManutencao>, RepositorioTipoEventoManutencao, RepositorioLeituraTipoEventoManutencao
    {
        /// <summary>
        /// Created once by the constructor and shared by every NomeExiste call on this instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// The base takes every factory except nameExistsFactory, which this constructor uses to
        /// build its own query.
        /// </summary>
        public DatabaseRepositorioTipoEventoManutencao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<TipoEventoManutencao>> identityGenerator, CreateTableFactory<TipoEventoManutencao> createTableFactory, ExistsFactory<TipoEventoManutencao, IdentidadeTipoEventoManutencao> existsFactory, NameExistsFactory<TipoEventoManutencao> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoEventoManutencao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoEventoManutencaoSnapshot, IdentidadeTipoEventoManutencao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoEventoManutencaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoEventoManutencaoSnapshot, IdentidadeTipoEventoManutencao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Create runs once here, so each name check reuses the same query object.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the TipoEventoManutencao type.
        /// </summary>
        public async Task<IdentidadeTipoEventoManutencao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Each call consumes one generator value and wraps it unchanged, so the returned id's
            // Valor is exactly that integer.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoEventoManutencao(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored maintenance event type.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the plain name string is passed to the query; a null nome throws before the
            // query executes.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation routing the read interface's Existe to the inherited one, so
        /// both paths return the same result.
        /// </summary>
        Task<bool> RepositorioLeituraTipoEventoManutencao.Existe(IdentidadeTipoEventoManutencao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
