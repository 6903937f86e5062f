/*
 * Runs each repository of the activity module through the shared cycles, each test on a database
 * of its own from BancoDadosTeste.ComEstrutura. Named entities whose identity the repository
 * creates go through CicloEntidadeNomeada, and Simples or ComResponsaveis is chosen by whether the
 * entity keeps responsible people. Entities keyed by a pair of other identities go through
 * CicloEntidade.PorIdentidade, with a second identity that differs from the first in one part
 * only. The campos delegate turns an entity into a tuple, so the stored and restored entities are
 * compared value by value. The last test covers the optional values left unset.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplementoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloAtividadeTests
{
    /// <summary>
    /// Fixed identities that other aggregates point to. No row with either identity is stored by
    /// these tests, so they travel only as values inside the entities.
    /// </summary>
    private static readonly IdentidadeAtividade Atividade = new(4);

    private static readonly IdentidadeOperacao Operacao = new(6);

    [Fact]
    public async Task Aplicativo_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioAplicativo>();
        // The tuple of identity and name is what must survive the round trip. "app" is the table
        // whose version Simples reads after the save; this is the table's only row at that point.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new Aplicativo(id, nome),
            aplicativo => (aplicativo.Identidade, aplicativo.Nome), "app");
    }

    [Fact]
    public async Task TipoAtividade_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoAtividade>();
        // Same cycle as the application test, on the activity type repository and its table.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new TipoAtividade(id, nome),
            tipo => (tipo.Identidade, tipo.Nome), "activitytype");
    }

    [Fact]
    public async Task TipoImplemento_WithAnImplementChecklist_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoImplemento>();
        // Checklist 8 is stored nowhere. Putting ChecklistImplemento in the tuple checks that the
        // reference itself is written and read back unchanged.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new TipoImplemento(id, nome, new IdentidadeChecklistImplemento(8)),
            tipo => (tipo.Identidade, tipo.Nome, tipo.ChecklistImplemento), "implementtype");
    }

    [Fact]
    public async Task Implemento_WithManufacturerWidthAndLeewayTime_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioImplemento>();
        // Width and leeway time are record structs that compare by value, so the tuple only
        // matches if each float reads back as the same float. Both 4.5 and 12 are exact in binary
        // floating point.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Implemento(id, new IdentidadeTipoImplemento(2), nome, new IdentidadeEmpresa(3), new Fabricante("Fabricante"),
                new Metre(4.5f), new Second(12f)),
            implemento => (implemento.Identidade, implemento.TipoImplemento, implemento.Nome, implemento.Empresa, implemento.Fabricante,
                implemento.Largura, implemento.TempoManobra), "implement");
    }

    [Fact]
    public async Task Atividade_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioAtividade>();
        // The responsible people are checked apart from campos through Responsaveis.
        // "activity_responsible" is the link table that ComResponsaveis expects to be empty after
        // the removal.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Atividade(id, new IdentidadeTipoAtividade(2), nome, new IdentidadeAplicativo(3)),
            atividade => (atividade.Identidade, atividade.TipoAtividade, atividade.Nome, atividade.Aplicativo), "activity_responsible");
    }

    [Fact]
    public async Task Operacao_WithRiskAndPrevention_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioOperacao>();
        // The risk and prevention pair is stored with the operation and compared through
        // Recomendacao. The link rows of the responsible people go to "operation_responsible".
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Operacao(id, Atividade, nome, new PrevencaoDeRisco("Risco", "Prevenção")),
            operacao => (operacao.Identidade, operacao.Atividade, operacao.Nome, operacao.Recomendacao), "operation_responsible");
    }

    [Fact]
    public async Task TipoImplementoAtividade_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoImplementoAtividade>();
        // The second identity keeps implement type 2 and changes only the activity, from 4 to 5.
        // Existe and Restaurar must therefore match on both parts of the key, not on the implement
        // type alone.
        var identidade = new IdentidadeTipoImplementoAtividade(new IdentidadeTipoImplemento(2), Atividade);
        // The ten limit values are all set here. Each one is named in the campos tuple, so losing
        // any column on write or read fails the comparison.
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Atividade = new IdentidadeAtividade(5) },
            new TipoImplementoAtividade(identidade, 900f, 1800f, new KilometrePerHour(5f), new KilometrePerHour(20f), 1200f, 2100f,
                new KilometrePerHour(4f), new KilometrePerHour(8f), "Recomendação"),
            tipo => (tipo.Identidade, tipo.RpmMinimoTranslado, tipo.RpmMaximoTranslado, tipo.VelocidadeMinimaTranslado,
                tipo.VelocidadeMaximaTranslado, tipo.RpmMinimoTrabalho, tipo.RpmMaximoTrabalho, tipo.VelocidadeMinimaTrabalho,
                tipo.VelocidadeMaximaTrabalho, tipo.Recomendacao), "implementtype_activity");
    }

    [Fact]
    public async Task ImplementoOperacao_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioImplementoOperacao>();
        // Here the other identity changes the first part of the key, implement 2 to 3, and keeps
        // operation 6. This is the reverse of the activity test above, so each part of this key is
        // checked on its own.
        var identidade = new IdentidadeImplementoOperacao(new IdentidadeImplemento(2), Operacao);
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Implemento = new IdentidadeImplemento(3) },
            new ImplementoOperacao(identidade, 900f, 1800f, new KilometrePerHour(5f), new KilometrePerHour(20f), 1200f, 2100f,
                new KilometrePerHour(4f), new KilometrePerHour(8f), "Recomendação"),
            limites => (limites.Identidade, limites.RpmMinimoTranslado, limites.RpmMaximoTranslado, limites.VelocidadeMinimaTranslado,
                limites.VelocidadeMaximaTranslado, limites.RpmMinimoTrabalho, limites.RpmMaximoTrabalho, limites.VelocidadeMinimaTrabalho,
                limites.VelocidadeMaximaTrabalho, limites.Recomendacao), "implement_operation");
    }

    [Fact]
    public async Task ReceitaOperacao_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioReceitaOperacao>();
        // The recipe link holds nothing but its identity, so campos is the identity itself. The
        // other identity changes only the operation, 6 to 7.
        var identidade = new IdentidadeReceitaOperacao(new IdentidadeReceita(2), Operacao);
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Operacao = new IdentidadeOperacao(7) }, new ReceitaOperacao(identidade), receita => receita.Identidade,
            "recipe_operation");
    }

    [Fact]
    public async Task FrotaAtividade_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrotaAtividade>();
        // The other identity changes only the fleet, 2 to 3, and keeps activity 4.
        var identidade = new IdentidadeFrotaAtividade(new IdentidadeFrota(2), Atividade);
        await CicloEntidade.PorIdentidade(banco, repositorio, id => repositorio.Existe(id), identidade,
            identidade with { Frota = new IdentidadeFrota(3) }, new FrotaAtividade(identidade), frota => frota.Identidade, "fleet_activity");
    }

    /// <summary>
    /// An implement type without a checklist, an implement without manufacturer, width or leeway
    /// time, an operation without risk or prevention and an implement's limits left unset are
    /// stored with nulls there, and come back with none.
    /// </summary>
    [Fact]
    public async Task TipoImplementoImplementoOperacao_WithoutOptionalValues_RestoreWithNone()
    {
        // Each optional value is checked right after its own add and restore. The last step builds
        // its key from the implement and the operation stored before it.
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoImplemento>();
        IdentidadeTipoImplemento tipo = await tipos.CriarNovaIdentidade();
        // The third argument is the checklist, passed as null.
        await tipos.Adicionar(new TipoImplemento(tipo, new NomeEntidade("Tipo"), null));
        Assert.Null((await tipos.Restaurar(tipo)).ChecklistImplemento);

        var implementos = banco.Obter<RepositorioImplemento>();
        IdentidadeImplemento implemento = await implementos.CriarNovaIdentidade();
        // The type stored just above is referenced here, so the restored TipoImplemento must equal
        // that repository-made identity.
        await implementos.Adicionar(new Implemento(implemento, tipo, new NomeEntidade("Implemento"), new IdentidadeEmpresa(3), null, null, null));
        Implemento implementoRestaurado = await implementos.Restaurar(implemento);
        Assert.Equal(tipo, implementoRestaurado.TipoImplemento);
        // Assert.All checks the values as objects. A nullable struct with no value boxes to null,
        // so a width that came back as a zero Metre, rather than as none, fails here.
        Assert.All(new object[] { implementoRestaurado.Fabricante, implementoRestaurado.Largura, implementoRestaurado.TempoManobra }, Assert.Null);

        var operacoes = banco.Obter<RepositorioOperacao>();
        IdentidadeOperacao operacao = await operacoes.CriarNovaIdentidade();
        // The null last argument is the risk and prevention pair, which must come back as a null
        // Recomendacao.
        await operacoes.Adicionar(new Operacao(operacao, Atividade, new NomeEntidade("Operação"), null));
        Assert.Null((await operacoes.Restaurar(operacao)).Recomendacao);

        var limites = banco.Obter<RepositorioImplementoOperacao>();
        var identidade = new IdentidadeImplementoOperacao(implemento, operacao);
        // All nine limits are unset, including the recommendation text.
        await limites.Adicionar(new ImplementoOperacao(identidade, null, null, null, null, null, null, null, null, null));
        ImplementoOperacao restaurados = await limites.Restaurar(identidade);
        Assert.All(new object[] { restaurados.RpmMinimoTranslado, restaurados.RpmMaximoTranslado, restaurados.VelocidadeMinimaTranslado,
            restaurados.VelocidadeMaximaTranslado, restaurados.RpmMinimoTrabalho, restaurados.RpmMaximoTrabalho,
            restaurados.VelocidadeMinimaTrabalho, restaurados.VelocidadeMaximaTrabalho, restaurados.Recomendacao }, Assert.Null);
    }
}
