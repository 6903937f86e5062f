/*
 * Persists expense event types by wiring the base class with factories for table creation,
 * id-existence checks, insert, find, update and delete, and layers id generation and a name check
 * on top. The constructor builds the name-exists query once and every NomeExiste call reuses it.
 * New ids are drawn from the injected Int32 generator scoped to the TipoEventoGasto type and
 * wrapped as IdentidadeTipoEventoGasto. Existe on the read interface forwards to the inherited
 * implementation, so callers get the same answer whichever interface they hold.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoGasto
{
    /// <summary>
    /// Stores expense event types using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoEventoGasto : BancoDadosRepositorioVersionadoComIdentidade<TipoEventoGasto, TipoEventoGastoSnapshot, IdentidadeTipoEventoGasto>, RepositorioTipoEventoGasto, RepositorioLeituraTipoEventoGasto
    {
        /// <summary>
        /// Created in the constructor and reused by every NomeExiste call on the instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// Only nameExistsFactory stays here; all other factories and the connection manager go to
        /// the base.
        /// </summary>
        public DatabaseRepositorioTipoEventoGasto(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<TipoEventoGasto>> identityGenerator, CreateTableFactory<TipoEventoGasto> createTableFactory, ExistsFactory<TipoEventoGasto, IdentidadeTipoEventoGasto> existsFactory, NameExistsFactory<TipoEventoGasto> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoEventoGasto> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoEventoGastoSnapshot, IdentidadeTipoEventoGasto> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoEventoGastoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoEventoGastoSnapshot, IdentidadeTipoEventoGasto> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // A single Create call; the query is not rebuilt per check.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the TipoEventoGasto type.
        /// </summary>
        public async Task<IdentidadeTipoEventoGasto> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // One generator value per call, wrapped without change, so the id's Valor equals the
            // generated integer.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoEventoGasto(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored expense event type.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // The NomeEntidade is reduced to its string before the query runs; passing a null nome
            // throws first.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit member so the read interface's Existe reaches the inherited implementation and
        /// agrees with the class.
        /// </summary>
        Task<bool> RepositorioLeituraTipoEventoGasto.Existe(IdentidadeTipoEventoGasto identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
