/*
 * Round-trips the product aggregates, each test on a database with its structure built. Categories
 * and types go through the plain named-entity cycle, and products go through it after a product
 * type has been stored. Recipes are walked step by step with their items. TipoGuardado stores that
 * type for the product and recipe tests. Itens sorts a recipe's items by product identity, so the
 * comparisons do not depend on the order in which rows come back.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloProdutoTests
{
    [Fact]
    public async Task CategoriaProduto_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioCategoriaProduto>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new CategoriaProduto(id, nome), categoria => (categoria.Identidade, categoria.Nome), "productcategory");
    }

    [Fact]
    public async Task TipoProduto_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoProduto>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new TipoProduto(id, nome), tipo => (tipo.Identidade, tipo.Nome), "producttype");
    }

    [Fact]
    public async Task Produto_OfAStoredType_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        IdentidadeTipoProduto tipo = await TipoGuardado(banco);
        var repositorio = banco.Obter<RepositorioProduto>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Produto(id, tipo, nome, new UnidadeProduto("L")),
            produto => (produto.Identidade, produto.TipoProduto, produto.Nome, produto.Unidade), "product");
    }

    /// <summary>
    /// A recipe of two stored products; the save adds a third, drops the first and changes the
    /// second's concentration; the recipe is then removed with its items changed in memory, and
    /// no item row of it is left.
    /// </summary>
    [Fact]
    public async Task Receita_WithItems_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        IdentidadeTipoProduto tipo = await TipoGuardado(banco);
        var produtos = banco.Obter<RepositorioProduto>();
        // Three products are stored first so the recipe items refer to existing products; their
        // names run from Produto 0 to Produto 2.
        var p = new IdentidadeProduto[3];
        for (int i = 0; i < p.Length; i++)
        {
            p[i] = await produtos.CriarNovaIdentidade();
            await produtos.Adicionar(new Produto(p[i], tipo, new NomeEntidade($"Produto {i}"), new UnidadeProduto("L")));
        }

        var repositorio = banco.Obter<RepositorioReceita>();
        IdentidadeReceita identidade = await repositorio.CriarNovaIdentidade();
        // The expected arrays list products in creation order, so they equal the sorted Itens
        // result only while each new identity is larger than the one before.
        ItemReceita[] itens = [new(p[0], new Porcentagem(0.5f)), new(p[1], new Porcentagem(1.25f))];
        await repositorio.Adicionar(new Receita(identidade, new NomeEntidade("Receita"), itens));

        Receita restaurada = await repositorio.Restaurar(identidade);
        Assert.Equal("Receita", restaurada.Nome.Valor);
        Assert.Equal(itens, Itens(restaurada));

        // The second item's percentage goes from 1.25 to 2, and p[2] enters at 3.
        ItemReceita[] alterados = [new(p[1], new Porcentagem(2f)), new(p[2], new Porcentagem(3f))];
        restaurada.AlterarItems(alterados);
        await repositorio.Salvar(restaurada);
        restaurada = await repositorio.Restaurar(identidade);
        Assert.Equal(alterados, Itens(restaurada));

        Assert.True(await repositorio.NomeExiste(new NomeEntidade("Receita")));
        Assert.False(await repositorio.NomeExiste(new NomeEntidade("Outra")));

        // p[0] at Porcentagem.Cem is not in the stored recipe. Counting the whole recipe_product
        // table works because this is the only recipe.
        restaurada.AlterarItems([new ItemReceita(p[0], Porcentagem.Cem)]);
        await repositorio.Remover(restaurada);
        Assert.False(await repositorio.Existe(identidade));
        Assert.Equal(0, banco.Contar("recipe_product"));
    }

    /// <summary>
    /// Stores a product type named Herbicida under a new identity and returns that identity for
    /// products to reference.
    /// </summary>
    private static async Task<IdentidadeTipoProduto> TipoGuardado(BancoDadosTeste banco)
    {
        var tipos = banco.Obter<RepositorioTipoProduto>();
        var tipo = new TipoProduto(await tipos.CriarNovaIdentidade(), new NomeEntidade("Herbicida"));
        await tipos.Adicionar(tipo);
        return tipo.Identidade;
    }

    /// <summary>
    /// Sorts ascending by Produto.Valor; each product appears once per recipe here, so no two items
    /// tie.
    /// </summary>
    private static ItemReceita[] Itens(Receita receita) => receita.Items.OrderBy(item => item.Produto.Valor).ToArray();
}
