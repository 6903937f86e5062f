/*
 * Product type repository. The versioned base receives the generator, the CRUD factories and the
 * connection manager and carries out the stored operations. This class adds new ids from a
 * generator scoped to TipoProduto, a name-existence query built once in the constructor, and an
 * explicit read-interface Existe that forwards to the base. Reads return snapshots with a version,
 * which the base update and delete factories work with.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoTipoProduto
{
    /// <summary>
    /// Product type repository: the shared versioned base does the CRUD, and this class adds id
    /// generation and the name-uniqueness query.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoProduto :
        BancoDadosRepositorioVersionadoComIdentidade<TipoProduto, TipoProdutoSnapshot, IdentidadeTipoProduto>,
        RepositorioTipoProduto, RepositorioLeituraTipoProduto
    {
        /// <summary>
        /// Built from the name-exists factory; takes the raw name text and returns whether any
        /// product type row has it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTipoProduto(
            Int32IdentityGenerator<ByTypeIdentityScope<TipoProduto>> identityGenerator,
            CreateTableFactory<TipoProduto> createTableFactory,
            ExistsFactory<TipoProduto, IdentidadeTipoProduto> existsFactory,
            NameExistsFactory<TipoProduto> nameExistsFactory, InsertOneEntityFactory<TipoProduto> insertOneFactory,
            FindOneEntityFactory<TipoProdutoSnapshot, IdentidadeTipoProduto> findOneFactory,
            UpdateOneEntityFactory<TipoProdutoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<TipoProdutoSnapshot, IdentidadeTipoProduto> deleteOneFactory,
            ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory,
            insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Created once, so each NomeExiste call executes this same query.
            this.nameExistsQuery = nameExistsFactory.Create();
        }

        /// <see cref="RepositorioTipoProduto.CriarNovaIdentidade"/>
        public async Task<IdentidadeTipoProduto> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The next int from the type-scoped generator is used unchanged, so 15 yields product
            // type identity 15.
            int nextId = await base.IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTipoProduto(nextId);
        }

        /// <see cref="RepositorioLeituraTipoProduto.NomeExiste"/>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the name text is passed, with no id. A product type checked against its own
            // current name therefore reports true.
            return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        Task<bool> RepositorioLeituraTipoProduto.Existe(IdentidadeTipoProduto identidade, CancellationToken cancellationToken)
        {
            // Forwards to the base check, so both repository interfaces answer existence the same
            // way.
            return base.Existe(identidade, cancellationToken);
        }
    }
}
