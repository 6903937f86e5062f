/*
 * Runs repository round trips for plans, micro-plans, service orders, the three work-front link
 * records and drivers, each test on a database with its structure built. The named aggregates go
 * through the shared cycle with responsible people, each given a factory and a projection of the
 * values that must come back equal. The link records and the driver have composite identities.
 * They go through the identity cycle with a ready identity, a second identity that differs in a
 * single part, the entity and its projection. A further test covers short-name lookups and missing
 * short names for micro-plans and service orders.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloPlanejamentoTests
{
    /// <summary>
    /// Work front 5 is the first key part shared by the three work-front link tests.
    /// </summary>
    private static readonly IdentidadeFrenteTrabalho FrenteTrabalho = new(5);

    /// <summary>
    /// The creation instant carries 250 milliseconds and UTC kind, so order dates and the driver
    /// date must be kept below the second.
    /// </summary>
    private static readonly DataCriacaoOrdemServico DataCriacao = new(new DateTime(2026, 3, 14, 8, 30, 15, 250, DateTimeKind.Utc));

    [Fact]
    public async Task Planejamento_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioPlanejamento>();
        // The projection includes the identity as well as the name, so a restore that returned
        // another plan with the same name would fail.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new Planejamento(id, nome),
            planejamento => (planejamento.Identidade, planejamento.Nome), "planning_responsible");
    }

    [Fact]
    public async Task MicroPlanejamento_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioMicroPlanejamento>();
        // Every micro-plan built here belongs to plan 2 and has short name "MP"; the projection
        // checks the parent and short name along with the name.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new MicroPlanejamento(id, new IdentidadePlanejamento(2), nome, new NomeCurtoEntidade("MP")),
            micro => (micro.Identidade, micro.Planejamento, micro.Nome, micro.NomeCurto), "microplanning_responsible");
    }

    [Fact]
    public async Task OrdemServico_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioOrdemServico>();
        // Orders belong to micro-plan 2 and share the creation-instant fixture, which the
        // projection checks together with both names.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new OrdemServico(id, new IdentidadeMicroPlanejamento(2), nome, new NomeCurtoEntidade("OS"), DataCriacao),
            ordem => (ordem.Identidade, ordem.MicroPlanejamento, ordem.Nome, ordem.NomeCurto, ordem.DataCriacao), "orderservice_responsible");
    }

    /// <summary>
    /// A short name is looked up in its own column, apart from the name; a micro-plan or service
    /// order without one is stored with null there and comes back with none.
    /// </summary>
    [Fact]
    public async Task MicroPlanejamentoOrdemServico_ShortNames_AreLookedUpAndMayBeMissing()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var micros = banco.Obter<RepositorioMicroPlanejamento>();
        IdentidadeMicroPlanejamento micro = await micros.CriarNovaIdentidade();
        await micros.Adicionar(new MicroPlanejamento(micro, new IdentidadePlanejamento(2), new NomeEntidade("Micro"), new NomeCurtoEntidade("MP")));
        IdentidadeMicroPlanejamento semNomeCurto = await micros.CriarNovaIdentidade();
        await micros.Adicionar(new MicroPlanejamento(semNomeCurto, new IdentidadePlanejamento(2), new NomeEntidade("Outro"), null));
        // "MP" is found, while "Micro", present only as the first micro-plan's name, is not.
        Assert.True(await micros.NomeCurtoExiste(new NomeCurtoEntidade("MP")));
        Assert.False(await micros.NomeCurtoExiste(new NomeCurtoEntidade("Micro")));
        Assert.Null((await micros.Restaurar(semNomeCurto)).NomeCurto);

        var ordens = banco.Obter<RepositorioOrdemServico>();
        IdentidadeOrdemServico ordem = await ordens.CriarNovaIdentidade();
        // This order's parent is the micro-plan stored above, and the order has no short name.
        await ordens.Adicionar(new OrdemServico(ordem, micro, new NomeEntidade("Ordem"), null, DataCriacao));
        Assert.Null((await ordens.Restaurar(ordem)).NomeCurto);
        // Its name "Ordem" is not matched as a short name.
        Assert.False(await ordens.NomeCurtoExiste(new NomeCurtoEntidade("Ordem")));
        IdentidadeOrdemServico outra = await ordens.CriarNovaIdentidade();
        await ordens.Adicionar(new OrdemServico(outra, micro, new NomeEntidade("Outra"), new NomeCurtoEntidade("OS"), DataCriacao));
        // Once an order with short name "OS" is stored, the lookup for "OS" succeeds next to the
        // order without one.
        Assert.True(await ordens.NomeCurtoExiste(new NomeCurtoEntidade("OS")));
    }

    [Fact]
    public async Task FrenteTrabalhoPlanejamento_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrenteTrabalhoPlanejamento>();
        // The key pairs work front 5 with plan 2; the second identity given to the cycle differs
        // only in plan 3.
        var identidade = new IdentidadeFrenteTrabalhoPlanejamento(FrenteTrabalho, new IdentidadePlanejamento(2));
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            new IdentidadeFrenteTrabalhoPlanejamento(FrenteTrabalho, new IdentidadePlanejamento(3)), new FrenteTrabalhoPlanejamento(identidade),
            frente => frente.Identidade, "workfront_planning");
    }

    [Fact]
    public async Task FrenteTrabalhoMicroPlanejamento_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrenteTrabalhoMicroPlanejamento>();
        var identidade = new IdentidadeFrenteTrabalhoMicroPlanejamento(FrenteTrabalho, new IdentidadeMicroPlanejamento(2));
        // The with expression keeps micro-plan 2 and moves the work front from 5 to 6, so exactly
        // one key part differs.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { FrenteTrabalho = new IdentidadeFrenteTrabalho(6) }, new FrenteTrabalhoMicroPlanejamento(identidade),
            frente => frente.Identidade, "workfront_microplanning");
    }

    [Fact]
    public async Task FrenteTrabalhoOrdemServico_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrenteTrabalhoOrdemServico>();
        var identidade = new IdentidadeFrenteTrabalhoOrdemServico(FrenteTrabalho, new IdentidadeOrdemServico(2));
        // Here the changed part is the service order, 2 becoming 3, while the work front stays 5.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { OrdemServico = new IdentidadeOrdemServico(3) }, new FrenteTrabalhoOrdemServico(identidade),
            frente => frente.Identidade, "workfront_orderservice");
    }

    [Fact]
    public async Task Motorista_WithItsDate_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioMotorista>();
        // A driver is keyed by person 2 and vehicle 3; the second identity changes only the
        // vehicle, to 4.
        var identidade = new IdentidadeMotorista(new IdentidadePessoa(2), new IdentidadeVeiculo(3));
        // The date is projected with its Kind as well, because DateTime equality ignores Kind and
        // would accept a date restored as Local or Unspecified.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Veiculo = new IdentidadeVeiculo(4) }, new Motorista(identidade, DataCriacao.Data),
            motorista => (motorista.Identidade, motorista.DataCriacao, motorista.DataCriacao.Kind), "driver");
    }
}
