/*
 * Stores and loads Missao aggregates through the generic versioned repository base, which receives
 * every factory except the name-existence one, plus the connection manager. Inserts take the plain
 * Missao, while find, update and delete are typed on MissaoSnapshot, which carries the entity
 * version. On top of the base, the class adds a name-existence check and routes the read
 * interface's Existe to the base implementation.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoMissao
{
    internal sealed class DatabaseRepositorioMissao :
        BancoDadosRepositorioVersionadoComIdentidade<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao, MissaoSnapshot, IdentidadeMissao>,
        RepositorioMissao,
        RepositorioLeituraMissao
    {
        /// <summary>
        /// Built once in the constructor and reused by every NomeExiste call. It takes the raw name
        /// string and yields whether that name exists.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioMissao(
            Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao>> identityGenerator,
            CreateTableFactory<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao> createTableFactory,
            ExistsFactory<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao, IdentidadeMissao> existsFactory,
            NameExistsFactory<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao> nameExistsFactory,
            InsertOneEntityFactory<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao> insertOneFactory,
            FindOneEntityFactory<MissaoSnapshot, IdentidadeMissao> findOneFactory,
            UpdateOneEntityFactory<MissaoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<MissaoSnapshot, IdentidadeMissao> deleteOneFactory,
            ConnectionManager connectionManager)
            : base(
                identityGenerator,
                createTableFactory,
                existsFactory,
                insertOneFactory,
                findOneFactory,
                updateOneFactory,
                deleteOneFactory,
                connectionManager)
        {
            // The name factory is the only constructor argument not passed to the base, so this
            // query is the only state the class keeps itself.
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Unwraps the name value object before querying, so a null nome throws
        /// NullReferenceException instead of reaching the query.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
            => nameExistsQuery.Execute(nome.Valor, cancellationToken);

        /// <summary>
        /// Explicit implementation, so a caller holding RepositorioLeituraMissao reaches the base
        /// class's Existe through this forwarder.
        /// </summary>
        Task<bool> RepositorioLeituraMissao.Existe(IdentidadeMissao identidade, CancellationToken cancellationToken)
            => base.Existe(identidade, cancellationToken);
    }
}
