/*
 * Persists controllers through a versioned base repository that receives the generic insert, find,
 * update, delete, existence and table factories with the connection manager. Two operations are
 * added on top: issuing new identities from an Int32 generator scoped to the Controlador type, and
 * asking whether a name is already stored. The name check is a query built once in the constructor
 * and then run on each call with the name text. The explicit Existe sends the read interface to
 * the base, so one instance serves both the write and read repository interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoControlador
{
    /// <summary>
    /// Stores controllers using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioControlador : BancoDadosRepositorioVersionadoComIdentidade<Controlador, ControladorSnapshot, IdentidadeControlador>, RepositorioControlador, RepositorioLeituraControlador
    {
        /// <summary>
        /// Built once in the constructor and reused by every NomeExiste call; it takes the name
        /// text and yields whether a stored match exists.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// Every factory except nameExistsFactory is handed to the base, so all versioned row
        /// operations come from there; only the name query stays in this class.
        /// </summary>
        public DatabaseRepositorioControlador(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<Controlador>> identityGenerator, CreateTableFactory<Controlador> createTableFactory, ExistsFactory<Controlador, IdentidadeControlador> existsFactory, NameExistsFactory<Controlador> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Controlador> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ControladorSnapshot, IdentidadeControlador> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ControladorSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ControladorSnapshot, IdentidadeControlador> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the Controlador type.
        /// </summary>
        public async Task<IdentidadeControlador> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // No row is written here; the number only becomes stored once an entity carrying this
            // identity is inserted through the base. The cancellation token is handed to the
            // generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeControlador(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored controller.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only nome.Valor reaches the query, so a match depends on the text alone: a
            // controller already stored under that text, including one keeping its current name,
            // gives true.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation that routes the read interface's Existe to the base Existe, so
        /// both interfaces run the same existence check.
        /// </summary>
        Task<bool> RepositorioLeituraControlador.Existe(IdentidadeControlador identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
