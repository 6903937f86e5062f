/*
 * Stores and loads ReceitaMissao aggregates by passing its factories and the connection manager
 * straight to the generic versioned repository base. Inserts take the plain aggregate, while find,
 * update and delete work on ReceitaMissaoSnapshot, which carries the version. Unlike the mission
 * repository, it adds no name query; its only member besides the constructor forwards the read
 * interface's Existe to the base.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoReceitaMissao
{
    internal sealed class DatabaseRepositorioReceitaMissao :
        BancoDadosRepositorioVersionadoComIdentidade<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao, ReceitaMissaoSnapshot, IdentidadeReceitaMissao>,
        RepositorioReceitaMissao,
        RepositorioLeituraReceitaMissao
    {
        /// <summary>
        /// Every argument goes to the base in the order it arrives. The identity generator is
        /// scoped by the ReceitaMissao type, so its Int32 values are drawn per that type.
        /// </summary>
        public DatabaseRepositorioReceitaMissao(
            Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao>> identityGenerator,
            CreateTableFactory<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao> createTableFactory,
            ExistsFactory<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao, IdentidadeReceitaMissao> existsFactory,
            InsertOneEntityFactory<Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao> insertOneFactory,
            FindOneEntityFactory<ReceitaMissaoSnapshot, IdentidadeReceitaMissao> findOneFactory,
            UpdateOneEntityFactory<ReceitaMissaoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<ReceitaMissaoSnapshot, IdentidadeReceitaMissao> deleteOneFactory,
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
        }

        /// <summary>
        /// Explicit implementation, so the read-only interface's Existe resolves to the base lookup
        /// instead of needing a query of its own.
        /// </summary>
        Task<bool> RepositorioLeituraReceitaMissao.Existe(IdentidadeReceitaMissao identidade, CancellationToken cancellationToken)
            => base.Existe(identidade, cancellationToken);
    }
}
