/*
 * Database repository for products, built on the generic versioned repository base, which receives
 * the identity generator, the table, exists, insert, find, update and delete factories, and the
 * connection manager. On top of that base it hands out new product identities from an Int32
 * generator scoped to Produto. It also answers whether a product identity exists through the read
 * interface, and checks whether a product name is taken with a query created once in the
 * constructor.
 */
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoProduto
{
    internal sealed class DatabaseRepositorioProduto : BancoDadosRepositorioVersionadoComIdentidade<Produto, ProdutoSnapshot, IdentidadeProduto>,
                                                       RepositorioProduto,
                                                       RepositorioLeituraProduto
    {
        private readonly RepositoryQuery<string, bool> nameExistsQuery;
        public DatabaseRepositorioProduto(Int32IdentityGenerator<ByTypeIdentityScope<Produto>> identityGenerator,
                                       CreateTableFactory<Produto> createTableFactory,
                                       ExistsFactory<Produto, IdentidadeProduto> existsFactory,
                                       NameExistsFactory<Produto> nameExistsFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Produto> insertOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ProdutoSnapshot, IdentidadeProduto> findOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ProdutoSnapshot> updateOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ProdutoSnapshot, IdentidadeProduto> deleteOneFactory, 
                                       ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The query is built once here and reused for every NomeExiste call.
            nameExistsQuery = nameExistsFactory.Create();
        }

        //RepositorioProduto
        public async Task<IdentidadeProduto> CriarNovaIdentidade(System.Threading.CancellationToken cancellationToken = default)
        {
            // Each call draws the next integer from the generator scoped to the Produto type and
            // wraps it. The identity therefore exists before the product is inserted, since the
            // insert parameters include idproduct.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeProduto(value);
        }

        public override async Task Initialize(System.Threading.CancellationToken cancellationToken = default)
        {
            // Adds no step of its own; initialization is whatever the base class does.
            await base.Initialize(cancellationToken).NoSync();
        }        
        //RepositorioLeituraProduto
        Task<bool> RepositorioLeituraProduto.Existe(IdentidadeProduto identidade, System.Threading.CancellationToken cancellationToken)
            => Existe(identidade, cancellationToken);
        public Task<bool> NomeExiste(NomeEntidade nome, System.Threading.CancellationToken cancellationToken = default)
        {
            // Passes the raw string of the name to the query, so the match is on the name text as
            // given, and the result is the query's boolean.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);   
        }
    }
}
