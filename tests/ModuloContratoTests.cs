/*
 * Round-trips four contract-related aggregates through their repositories, each test against its
 * own database from BancoDadosTeste.ComEstrutura. Each test passes a CicloEntidade helper a
 * repository, an existence check bound to that repository, two identities, a factory for the
 * entity, a projection to a tuple and a table name. Only the fields listed in the tuple are
 * compared. The operational recipe test ends by adding a recipe without values and reading it back
 * itself.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloContratoTests
{
    /// <summary>
    /// Shared operational contract identity with service order 2 and operation 3. The operational
    /// contract test and the recipe identity both start from it, and `with` expressions build
    /// variants without changing it.
    /// </summary>
    private static readonly IdentidadeContratoOperacional Contrato = new(new IdentidadeOrdemServico(2), new IdentidadeOperacao(3));

    [Fact]
    public async Task ContratoEstrategico_AddRestoreSaveRemove_WithAndWithoutNameAndDates()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var identidade = new IdentidadeContratoEstrategico(new IdentidadePlanejamento(2), new IdentidadeTipoAtividade(3));
        var repositorio = banco.Obter<RepositorioContratoEstrategico>();
        // The second identity is the first with activity type 3 replaced by 4; the record `with`
        // copies the planning part unchanged.
        await CicloEntidade.PorIdentidadeComPeriodo(banco, repositorio, id => repositorio.Existe(id), identidade, identidade with { TipoAtividade = new IdentidadeTipoAtividade(4) },
            (id, nome, inicio, fim, aberto) => new ContratoEstrategico(id, nome, inicio, fim, aberto),
            contrato => (contrato.Identidade, contrato.Nome, contrato.DataInicio, contrato.DataFim, contrato.EstaAberto), "strategiccontract");
    }

    [Fact]
    public async Task ContratoTatico_AddRestoreSaveRemove_WithAndWithoutNameAndDates()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var identidade = new IdentidadeContratoTatico(new IdentidadeMicroPlanejamento(2), new IdentidadeAtividade(3));
        var repositorio = banco.Obter<RepositorioContratoTatico>();
        // The second identity differs from the first only in its activity, 3 becoming 4.
        await CicloEntidade.PorIdentidadeComPeriodo(banco, repositorio, id => repositorio.Existe(id), identidade, identidade with { Atividade = new IdentidadeAtividade(4) },
            (id, nome, inicio, fim, aberto) => new ContratoTatico(id, nome, inicio, fim, aberto),
            contrato => (contrato.Identidade, contrato.Nome, contrato.DataInicio, contrato.DataFim, contrato.EstaAberto), "tacticalcontract");
    }

    /// <summary>
    /// The application map is stored as it is given, and a contract without one comes back with none.
    /// </summary>
    [Fact]
    public async Task ContratoOperacional_AddRestoreSaveRemove_WithAndWithoutNameDatesAndMap()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioContratoOperacional>();
        // The map depends on the name: when the factory gets no name it builds no map, so unnamed
        // contracts also cover a missing map, and named ones carry the bytes 1, 2 and 250. The map
        // is projected as hex text, 0102FA for these bytes, because tuple equality compares byte
        // arrays by reference and two separately built arrays would never match.
        await CicloEntidade.PorIdentidadeComPeriodo(banco, repositorio, id => repositorio.Existe(id), Contrato, Contrato with { Operacao = new IdentidadeOperacao(4) },
            (id, nome, inicio, fim, aberto) => new ContratoOperacional(id, nome, inicio, fim, aberto, nome is null ? null : new byte[] { 1, 2, 250 }),
            contrato => (contrato.Identidade, contrato.Nome, contrato.DataInicio, contrato.DataFim, contrato.EstaAberto,
                contrato.MapaAplicacao is byte[] mapa ? Convert.ToHexString(mapa) : null), "operationalcontract");
    }

    /// <summary>
    /// A recipe keeps its controller number, dosage and product total, and one without them comes
    /// back with none.
    /// </summary>
    [Fact]
    public async Task ReceitaContratoOperacional_AddRestoreSaveRemove_WithAndWithoutValues()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioReceitaContratoOperacional>();
        var identidade = new IdentidadeReceitaContratoOperacional(new IdentidadeReceita(5), Contrato);
        // One projection serves both the cycle and the final check, so the recipe without values
        // is compared on exactly the same four fields.
        Func<ReceitaContratoOperacional, object> campos = receita => (receita.Identidade, receita.NumeroControlador, receita.Dosagem, receita.TotalProduto);
        // The second identity keeps recipe 5 but, through a nested `with`, changes the inner
        // contract's service order from 2 to 7.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { ContratoOperacional = Contrato with { OrdemServico = new IdentidadeOrdemServico(7) } },
            new ReceitaContratoOperacional(identidade, new NumeroControladorConfiguracao(4), new Dosagem(1.5f), new QuantidadeProduto(120.25f)),
            campos, "recipe_operationalcontract");

        // Controller number, dosage and product total are all null here, and the tuple comparison
        // below passes only if each one reads back as null.
        var semValores = new ReceitaContratoOperacional(identidade, null, null, null);
        await repositorio.Adicionar(semValores);
        // Restaurar is called with the identity just used by Adicionar, so the read returns the
        // recipe added on the line above.
        Assert.Equal(campos(semValores), campos(await repositorio.Restaurar(identidade)));
    }
}
