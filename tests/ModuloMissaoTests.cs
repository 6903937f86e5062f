/*
 * Round-trips missions and mission recipes through their repositories with the CicloEntidade
 * helpers, in the same pattern as the operational contract tests. A mission has a map only when it
 * has a name. The recipe test ends by storing a recipe without values and reading it back.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloMissaoTests
{
    /// <summary>
    /// Shared mission identity: an operational contract with service order 2 and operation 3, on
    /// plot 4. Variants swap the plot to 5 through `with`.
    /// </summary>
    private static readonly IdentidadeMissao Missao = new(new IdentidadeContratoOperacional(new IdentidadeOrdemServico(2), new IdentidadeOperacao(3)),
        new IdentidadeTalhao(4));

    [Fact]
    public async Task Missao_AddRestoreSaveRemove_WithAndWithoutNameDatesAndMap()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioMissao>();
        // MapaAplicacao is projected as hex, 0102FA for the bytes 1, 2 and 250, because byte
        // arrays inside a tuple compare by reference.
        await CicloEntidade.PorIdentidadeComPeriodo(banco, repositorio, id => repositorio.Existe(id), Missao, Missao with { Talhao = new IdentidadeTalhao(5) },
            (id, nome, inicio, fim, aberta) => new Missao(id, nome, inicio, fim, aberta, nome is null ? null : new byte[] { 1, 2, 250 }),
            missao => (missao.Identidade, missao.Nome, missao.DataInicio, missao.DataFim, missao.EstaAberta,
                missao.MapaAplicacao is byte[] mapa ? Convert.ToHexString(mapa) : null), "mission");
    }

    /// <summary>
    /// A recipe keeps its controller number, dosage and product total, and one without them comes
    /// back with none.
    /// </summary>
    [Fact]
    public async Task ReceitaMissao_AddRestoreSaveRemove_WithAndWithoutValues()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioReceitaMissao>();
        var identidade = new IdentidadeReceitaMissao(new IdentidadeReceita(5), Missao);
        Func<ReceitaMissao, object> campos = receita => (receita.Identidade, receita.NumeroControlador, receita.Dosagem, receita.TotalProduto);
        // The second identity changes the plot inside the nested mission identity from 4 to 5,
        // keeping recipe 5 and the contract.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Missao = Missao with { Talhao = new IdentidadeTalhao(5) } },
            new ReceitaMissao(identidade, new NumeroControladorConfiguracao(4), new Dosagem(1.5f), new QuantidadeProduto(120.25f)), campos, "recipe_mission");

        var semValores = new ReceitaMissao(identidade, null, null, null);
        await repositorio.Adicionar(semValores);
        // This uses the same projection as the cycle, so all three nulls must read back as nulls.
        Assert.Equal(campos(semValores), campos(await repositorio.Restaurar(identidade)));
    }
}
