/*
 * Builds the chain of owners through the helpers at the end of the class, where each helper calls
 * the one above it. Asking for a section thus stores an operation, a set-up and a product before
 * the section itself, each under an identity its repository creates. Named aggregates then go
 * through CicloEntidadeNomeada.Simples. The sensors go through CicloEntidade.PorIdentidade, with a
 * second repository-made identity as the one that is never stored. The helpers write only to the
 * owners' tables, which matters because the cycles read the row version with an unfiltered query,
 * so the table under test must hold only the cycle's row.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

/// <summary>
/// Each aggregate of an operation set-up is stored under an owner that was stored first: the
/// operation, the set-up, the applied product, its section, the controller.
/// </summary>
public sealed class ModuloConfiguracaoOperacaoTests
{
    [Fact]
    public async Task ConfiguracaoOperacao_OfAStoredOperation_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var operacao = await Operacao(banco);
        var repositorio = banco.Obter<RepositorioConfiguracaoOperacao>();
        // The operation identity comes from the helper and is part of the tuple, so the link to
        // the owner must round-trip as well.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new ConfiguracaoOperacao(id, operacao, nome),
            configuracao => (configuracao.Identidade, configuracao.Operacao, configuracao.Nome), "operation_configuration");
    }

    [Fact]
    public async Task ProdutoAplicacao_OfAStoredSetUp_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var configuracao = await Configuracao(banco);
        var repositorio = banco.Obter<RepositorioProdutoAplicacao>();
        // Configuracao stores a fresh operation and set-up here, but no product, so
        // "product_application" is empty when the cycle starts.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new ProdutoAplicacao(id, configuracao, nome),
            produto => (produto.Identidade, produto.Configuracao, produto.Nome), "product_application");
    }

    [Fact]
    public async Task SecaoProdutoAplicacao_WithDisplacementsAndWidth_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var produto = await ProdutoAplicacao(banco);
        var repositorio = banco.Obter<RepositorioSecaoProdutoAplicacao>();
        // The displacements and width, 1.5, -0.25 and 12.75, are exact in binary floating point.
        // The negative Y also checks that a sign is kept.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new SecaoProdutoAplicacao(id, produto, nome, 1.5f, -0.25f, 12.75f),
            secao => (secao.Identidade, secao.ProdutoAplicacao, secao.Nome, secao.DeslocamentoX, secao.DeslocamentoY, secao.Largura), "product_application_section");
    }

    [Fact]
    public async Task Controlador_WithAndWithoutNumber_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var secao = await SecaoProdutoAplicacao(banco);
        var repositorio = banco.Obter<RepositorioControlador>();
        // Every controller in the cycle carries number 3.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Controlador(id, secao, new NumeroControladorConfiguracao(3), nome),
            controlador => (controlador.Identidade, controlador.SecaoProdutoAplicacao, controlador.NumeroControlador, controlador.Nome), "controller");

        // This runs after Simples has removed its controller, so it is now the only row. It checks
        // that a missing number is stored as null and read back as none.
        var semNumero = new Controlador(await repositorio.CriarNovaIdentidade(), secao, null, new NomeEntidade("Sem número"));
        await repositorio.Adicionar(semNumero);
        Assert.Null((await repositorio.Restaurar(semNumero.Identidade)).NumeroControlador);
    }

    [Fact]
    public async Task SensorConfiguracaoOperacao_OfAStoredSetUp_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var configuracao = await Configuracao(banco);
        var repositorio = banco.Obter<RepositorioSensorConfiguracaoOperacao>();
        // The two identities come from separate calls. The second one is only ever asked about and
        // never added, so it serves as the identity that must not exist.
        var identidade = await repositorio.CriarNovaIdentidade();
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade, await repositorio.CriarNovaIdentidade(),
            new SensorConfiguracaoOperacao(identidade, configuracao), sensor => (sensor.Identidade, sensor.ConfiguracaoOperacao), "operation_configuration_sensor");
    }

    [Fact]
    public async Task SensorProdutoAplicacao_OfAStoredAppliedProduct_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        // The sensor's owner is a product stored through the full chain of operation, set-up and
        // product.
        var produto = await ProdutoAplicacao(banco);
        var repositorio = banco.Obter<RepositorioSensorProdutoAplicacao>();
        var identidade = await repositorio.CriarNovaIdentidade();
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade, await repositorio.CriarNovaIdentidade(),
            new SensorProdutoAplicacao(identidade, produto), sensor => (sensor.Identidade, sensor.ProdutoAplicacao), "product_application_sensor");
    }

    [Fact]
    public async Task SensorSecaoProdutoAplicacao_OfAStoredSection_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var secao = await SecaoProdutoAplicacao(banco);
        var repositorio = banco.Obter<RepositorioSensorSecaoProdutoAplicacao>();
        var identidade = await repositorio.CriarNovaIdentidade();
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade, await repositorio.CriarNovaIdentidade(),
            new SensorSecaoProdutoAplicacao(identidade, secao), sensor => (sensor.Identidade, sensor.SecaoProdutoAplicacao), "product_application_section_sensor");
    }

    [Fact]
    public async Task SensorControlador_OfAStoredController_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var secao = await SecaoProdutoAplicacao(banco);
        var controladores = banco.Obter<RepositorioControlador>();
        // The controller is stored before the sensor cycle, and the sensor holds its identity.
        // This makes the controller table, not the sensor table, the one that gains a row here.
        var controlador = new Controlador(await controladores.CriarNovaIdentidade(), secao, new NumeroControladorConfiguracao(1), new NomeEntidade("Controlador"));
        await controladores.Adicionar(controlador);
        var repositorio = banco.Obter<RepositorioSensorControlador>();
        var identidade = await repositorio.CriarNovaIdentidade();
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade, await repositorio.CriarNovaIdentidade(),
            new SensorControlador(identidade, controlador.Identidade), sensor => (sensor.Identidade, sensor.Controlador), "controller_sensor");
    }

    private static async Task<IdentidadeOperacao> Operacao(BancoDadosTeste banco)
    {
        var operacoes = banco.Obter<RepositorioOperacao>();
        // Activity 1 is never stored and is used only as a value. The null last argument leaves
        // the operation without risk or prevention.
        var operacao = new Operacao(await operacoes.CriarNovaIdentidade(), new IdentidadeAtividade(1), new NomeEntidade("Pulverização"), null);
        await operacoes.Adicionar(operacao);
        return operacao.Identidade;
    }

    private static async Task<IdentidadeConfiguracaoOperacao> Configuracao(BancoDadosTeste banco)
    {
        // Each call stores a new operation, so two helpers called in one test give two separate
        // chains.
        var operacao = await Operacao(banco);
        var configuracoes = banco.Obter<RepositorioConfiguracaoOperacao>();
        var configuracao = new ConfiguracaoOperacao(await configuracoes.CriarNovaIdentidade(), operacao, new NomeEntidade("Configuração"));
        await configuracoes.Adicionar(configuracao);
        return configuracao.Identidade;
    }

    private static async Task<IdentidadeProdutoAplicacao> ProdutoAplicacao(BancoDadosTeste banco)
    {
        // The set-up is created anew and stored before the product that points to it.
        var configuracao = await Configuracao(banco);
        var produtos = banco.Obter<RepositorioProdutoAplicacao>();
        var produto = new ProdutoAplicacao(await produtos.CriarNovaIdentidade(), configuracao, new NomeEntidade("Herbicida"));
        await produtos.Adicionar(produto);
        return produto.Identidade;
    }

    private static async Task<IdentidadeSecaoProdutoAplicacao> SecaoProdutoAplicacao(BancoDadosTeste banco)
    {
        var produto = await ProdutoAplicacao(banco);
        var secoes = banco.Obter<RepositorioSecaoProdutoAplicacao>();
        // A plain section with no displacement and a width of 6, enough for a sensor or controller
        // to point to.
        var secao = new SecaoProdutoAplicacao(await secoes.CriarNovaIdentidade(), produto, new NomeEntidade("Seção"), 0f, 0f, 6f);
        await secoes.Adicionar(secao);
        return secao.Identidade;
    }
}
