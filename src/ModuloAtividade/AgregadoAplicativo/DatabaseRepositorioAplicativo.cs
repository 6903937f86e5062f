/*
 * Repository for Aplicativo that relies on its versioned base class for table creation, existence
 * checks, insert, find, update and delete, each built from the factory passed to the constructor.
 * It adds two operations: issuing new identities from an Int32 generator scoped by the Aplicativo
 * type, and checking whether a name is already taken. Instances it loads are AplicativoSnapshot,
 * so they carry their stored version.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAplicativo
{
    internal sealed class DatabaseRepositorioAplicativo : BancoDadosRepositorioVersionadoComIdentidade<Aplicativo, AplicativoSnapshot, IdentidadeAplicativo>, RepositorioAplicativo, RepositorioLeituraAplicativo
    {
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioAplicativo(
            Int32IdentityGenerator<ByTypeIdentityScope<Aplicativo>> identityGenerator,
            CreateTableFactory<Aplicativo> createTableFactory,
            ExistsFactory<Aplicativo, IdentidadeAplicativo> existsFactory,
            NameExistsFactory<Aplicativo> nameExistsFactory,
            InsertOneEntityFactory<Aplicativo> insertOneFactory,
            FindOneEntityFactory<AplicativoSnapshot, IdentidadeAplicativo> findOneFactory,
            UpdateOneEntityFactory<AplicativoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<AplicativoSnapshot, IdentidadeAplicativo> deleteOneFactory,
            ConnectionManager connectionManager
        ) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The name query is created once here and reused by every NomeExiste call; the factory
            // itself is not kept.
            nameExistsQuery = nameExistsFactory.Create();
        }

        public async Task<IdentidadeAplicativo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The generator yields a raw int, which is wrapped so callers only see typed
            // identities; for example, a next value of 7 returns IdentidadeAplicativo(7).
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();

            return new IdentidadeAplicativo(value);
        }

        /// <summary>
        /// Only the string inside NomeEntidade is sent to the query.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) => nameExistsQuery.Execute(nome.Valor, cancellationToken);
    }
}
