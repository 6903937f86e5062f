/*
 * Builds the registration list for the product module's persistence layer and passes it to an
 * ImmutableContainerBuilder base, following the same pattern as the planning builder. Four
 * aggregates are covered, each with mapping providers for the model and its snapshot, a database
 * adapter and a repository, all created through the inherited CreateSingleton helper. The Receita
 * group also registers its items, with a second adapter and repository.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoCategoriaProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoTipoProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class ModuloProdutoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// The iterator is handed over unenumerated, and the flag true carries whatever meaning the
        /// base class gives it.
        /// </summary>
        public ModuloProdutoContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields 20 registrations in the order written. Unlike the planning builder, the mapping
        /// types here come unqualified from the ModuloProduto namespace import, and no association
        /// adapters are registered.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Agregado de Categoria de Produto - Database
            yield return CreateSingleton<ModelTableMappingProvider<CategoriaProduto, CategoriaProdutoTableMapping>>();
            // Model and snapshot share CategoriaProdutoTableMapping, so both go through one
            // mapping type.
            yield return CreateSingleton<ModelTableMappingProvider<CategoriaProdutoSnapshot, CategoriaProdutoTableMapping>>();
            yield return CreateSingleton<CategoriaProdutoDatabaseAdapter>();

            // Agregado de Categoria de Produto - Repositório
            yield return CreateSingleton<DatabaseRepositorioCategoriaProduto>();

            // Agregado de Produto - Database
            yield return CreateSingleton<ModelTableMappingProvider<Produto, ProdutoTableMapping>>();
            // ProdutoSnapshot reuses ProdutoTableMapping in the same way.
            yield return CreateSingleton<ModelTableMappingProvider<ProdutoSnapshot, ProdutoTableMapping>>();
            yield return CreateSingleton<ProdutoDatabaseAdapter>();

            // Agregado de Produto - Repositório
            yield return CreateSingleton<DatabaseRepositorioProduto>();

            // Agregado de Receita - Database
            yield return CreateSingleton<ModelTableMappingProvider<Receita, ReceitaTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<ReceitaSnapshot, ReceitaTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<ItemReceita, ItemReceitaTableMapping>>();
            // ItemReceita and AssociacaoItemReceita both map through ItemReceitaTableMapping, so
            // this group has four mapping providers over two mapping types.
            yield return CreateSingleton<ModelTableMappingProvider<AssociacaoItemReceita, ItemReceitaTableMapping>>();
            yield return CreateSingleton<ReceitaDatabaseAdapter>();
            // Receita is the only aggregate here with two adapters and, below, two repositories:
            // one pair for Receita and one for ItemReceita.
            yield return CreateSingleton<ItemReceitaDatabaseAdapter>();

            // Agregado de Receita - Repositório
            yield return CreateSingleton<DatabaseRepositorioReceita>();
            yield return CreateSingleton<DatabaseRepositorioItemReceita>();

            // Agregado de Tipo de Produto - Database
            yield return CreateSingleton<ModelTableMappingProvider<TipoProduto, TipoProdutoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoProdutoSnapshot, TipoProdutoTableMapping>>();
            // Tipo de Produto is the last group, so the TipoProduto repository that follows is the
            // final registration yielded.
            yield return CreateSingleton<TipoProdutoDatabaseAdapter>();

            // Agregado de Tipo de Produto - Repositório
            yield return CreateSingleton<DatabaseRepositorioTipoProduto>();
        }
    }
}
