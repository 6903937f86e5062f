/*
 * Keeps the item rows of a recipe in step with its item list. Each command and query is created
 * once in the constructor and reused. Inserts pair each item with the recipe id, deletes address a
 * row by recipe id plus product value, and Restaurar reads every item whose recipe column equals
 * the id. Salvar takes the difference between the original and current lists and deletes before it
 * inserts. It passes the caller's WorkContext to both steps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    /// <summary>
    /// Stores, per recipe identity, the recipe's items as rows of the item table. The recipe
    /// repository calls it inside its own unit of work.
    /// </summary>
    internal sealed class DatabaseRepositorioItemReceita
    {
        /// <summary>
        /// Four operations, each built once from its factory: create table, insert an association,
        /// find items by criteria, and delete by item identity.
        /// </summary>
        private readonly RepositoryCommand<Void> createTableCommand;
        private readonly RepositoryCommand<AssociacaoItemReceita> insertCommand;
        private readonly RepositoryQuery<NonPagedFindAllWithCriteriaRequest, ItemReceita[]> findQuery;
        private readonly RepositoryCommand<IdentidadeItemReceita> deleteCommand;

        public DatabaseRepositorioItemReceita(
            CreateTableFactory<AssociacaoItemReceita> createTableFactory,
            InsertOneFactory<AssociacaoItemReceita> insertItemFactory,
            NonPagedFindAllWithDynamicCriteriaFactory<ItemReceita> findItemsFactory,
            DeleteOneFactory<AssociacaoItemReceita, IdentidadeItemReceita> deleteItemFactory)
        {
            createTableCommand = createTableFactory.Create();
            insertCommand = insertItemFactory.Create();
            findQuery = findItemsFactory.Create();
            deleteCommand = deleteItemFactory.Create();
        }

        /// <summary>
        /// Each item is projected, when enumerated, into an association with the given recipe id,
        /// so every item gives one row under that recipe.
        /// </summary>
        public Task Adicionar(int identidadeReceita, IEnumerable<ItemReceita> itens, WorkContext context = null)
        {
            return insertCommand.ExecuteAll(itens.Select(item => new AssociacaoItemReceita(identidadeReceita, item)), context);
        }

        public Task Inicializar(CancellationToken cancellationToken = default)
        {
            return createTableCommand.Execute(cancellationToken);
        }

        public Task Remover(int identidadeReceita, IEnumerable<ItemReceita> itens, WorkContext context = null)
        {
            // The delete key is only the recipe id and the item's product value. The item's other
            // values play no part in choosing which row is removed.
            return deleteCommand.ExecuteAll(itens.Select(item => new IdentidadeItemReceita(identidadeReceita, item.Produto.Valor)), context);
        }

        public Task<ItemReceita[]> Restaurar(int identidadeReceita, CancellationToken cancellationToken = default)
        {
            // Matches on the recipe column alone. With id 7, every stored item of recipe 7 is
            // loaded, and items of other recipes are never included.
            var expression = MatchCriteriaFactory.ColumnEqualsTo(ItemReceitaTableMapping.Receita, identidadeReceita);
            return findQuery.Execute(new NonPagedFindAllWithCriteriaRequest(expression), cancellationToken);
        }

        public async Task Salvar(int identidadeReceita, IEnumerable<ItemReceita> itensOriginais, IEnumerable<ItemReceita> itensAtuais, WorkContext context = null)
        {
            // An item whose concentration changed is in both lists, once with each value. Its row
            // is keyed by recipe and product, so the removed items are deleted before the added
            // ones are inserted.
            var difference = itensOriginais.Difference(itensAtuais);
            // ElementsOnlyInSource holds the originals that are missing from the current list.
            // With originals {A, B} and current {B, C}, A is deleted here, C is inserted below and
            // B's row is not touched.
            await Remover(identidadeReceita, difference.ElementsOnlyInSource, context).NoSync();
            // This step starts only after the deletes have finished. A changed item's new row
            // therefore goes in after its old row, which has the same recipe and product key, is
            // gone.
            await Adicionar(identidadeReceita, difference.ElementsNotInSource, context).NoSync();
        }
    }
}
