/*
 * Database repository for recipes, whose rows hold the recipe identity and name while the items
 * are stored through a separate DatabaseRepositorioItemReceita. Adicionar, Remover and Salvar each
 * open a ScopedUnitOfWork over the given context, write the recipe row and then the items in that
 * scope, and commit only after both writes. Restaurar loads a ReceitaSnapshot and then its items.
 * Remover and Salvar accept only such snapshots, because they need the items captured at load
 * time. Initialize prepares the base repository before the item repository.
 */
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    internal sealed class DatabaseRepositorioReceita : BancoDadosRepositorioVersionadoComIdentidade<Receita, ReceitaSnapshot, IdentidadeReceita>,
                                                       RepositorioReceita,
                                                       RepositorioLeituraReceita
    {
        /// <summary>
        /// Storage for recipe items; every write and restore here calls it with the recipe's
        /// integer identity.
        /// </summary>
        private readonly DatabaseRepositorioItemReceita repositorioItemReceita;
        private readonly RepositoryQuery<string, bool> nameExistsQuery;
        public DatabaseRepositorioReceita(Int32IdentityGenerator<ByTypeIdentityScope<Receita>> identityGenerator,
                                       CreateTableFactory<Receita> createTableFactory,
                                       ExistsFactory<Receita, IdentidadeReceita> existsFactory,
                                       NameExistsFactory<Receita> nameExistsFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Receita> insertOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<ReceitaSnapshot, IdentidadeReceita> findOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<ReceitaSnapshot> updateOneFactory,
                                       Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<ReceitaSnapshot, IdentidadeReceita> deleteOneFactory, DatabaseRepositorioItemReceita repositorioItemReceita, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioItemReceita = repositorioItemReceita;
            nameExistsQuery = nameExistsFactory.Create();
        }

        //RepositorioReceita
        public override async Task Adicionar(Receita receita, Domain.Model.WorkContext context = null)
        {
            // A null recipe is rejected before any scope is opened.
            Requires.NotNull(receita, nameof(receita));

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                // The order is begin, insert, items, commit: the recipe row goes in before its
                // items, and Commit is reached only if both awaited writes complete.
                await scope.Begin().NoSync();
                await InsertCommand.Execute(receita, scope.Context).NoSync();   
                // Items are written from receita.Items, keyed by the recipe's integer identity,
                // inside the same scope context as the insert.
                await repositorioItemReceita.Adicionar(receita.Identidade.Valor, receita.Items, scope.Context).NoSync();
                scope.Commit();
            }
        }

        public async Task<IdentidadeReceita> CriarNovaIdentidade(System.Threading.CancellationToken cancellationToken = default)
        {
            // Draws the next integer from the generator scoped to Receita, so the identity is
            // known before Adicionar, whose insert writes idrecipe.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeReceita(value);
        }

        public override async Task Initialize(System.Threading.CancellationToken cancellationToken = default)
        {
            await base.Initialize(cancellationToken).NoSync();
            // Runs only after the base initialization has completed.
            await repositorioItemReceita.Inicializar(cancellationToken).NoSync();
        }
        //RepositorioLeituraReceita
        Task<bool> RepositorioLeituraReceita.Existe(IdentidadeReceita identidade, System.Threading.CancellationToken cancellationToken)
            => Existe(identidade, cancellationToken);

        public Task<bool> NomeExiste(NomeEntidade nome, System.Threading.CancellationToken cancellationToken = default)
        {
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);   
        }
        //RepositorioReceita
        public override async Task Remover(Receita receita, Domain.Model.WorkContext context = null)
        {
            Requires.NotNull(receita, nameof(receita));
            // Only recipes returned by Restaurar are ReceitaSnapshot instances. A recipe built in
            // memory and never restored fails the check below with the
            // RemoverEntidadeNaoAdicionada message.
            var receitaSnapshot = receita as ReceitaSnapshot;
            Verify.Operation(receitaSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);
            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await DeleteCommand.Execute(receitaSnapshot, scope.Context).NoSync();
                // After the recipe row is deleted in the same scope, this deletes the item rows
                // known at load time, taken from ItensOriginais rather than the current Items.
                await repositorioItemReceita.Remover(receitaSnapshot.Identidade.Valor, receitaSnapshot.ItensOriginais, scope.Context).NoSync();
                scope.Commit();
            }
        }

        public override async Task<Receita> Restaurar(IdentidadeReceita identidadeReceita, System.Threading.CancellationToken cancellationToken = default)
        {
            // The recipe row is read first; if it is missing, the method returns null without
            // touching the item repository.
            var receita = await FindOneQuery.Execute(identidadeReceita, cancellationToken).NoSync();
            if (receita == null)
                return null;
            var itensRecuperados = await repositorioItemReceita.Restaurar(identidadeReceita.Valor, cancellationToken).NoSync();
            // Replaces the placeholder item set from the snapshot constructor with the stored
            // items and records them as the originals.
            receita.RestaurarItems(itensRecuperados);
            return receita;
        }
        public override async Task Salvar(Receita receita, Domain.Model.WorkContext context = null)
        {
            Requires.NotNull(receita, nameof(receita));
            var receitaSnapshot = receita as ReceitaSnapshot;
            // Same rule as Remover: saving requires a recipe that came from Restaurar.
            Verify.Operation(receitaSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);
            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await UpdateCommand.Execute(receitaSnapshot, scope.Context).NoSync();
                // After the recipe row update in the same scope, this passes the recipe identity
                // together with both the items captured at load time and the current items.
                await repositorioItemReceita.Salvar(receitaSnapshot.Identidade.Valor, receitaSnapshot.ItensOriginais, receitaSnapshot.Items, scope.Context).NoSync();
                scope.Commit();
            }
        }
    }
}
