/*
 * Each test gets a database from BancoDadosTeste.ComEstrutura, and the type tests run
 * CicloEntidadeNomeada.Simples on entities built from the identity and name the helper supplies.
 * The event tests first create a type with CriarNovaIdentidade and add it, then build every event
 * around that type's identity, which the factory lambda captures. Events that carry a default
 * value go through ComESemValorPadrao: it runs the same cycle with a value of 2.5, then
 * round-trips one event whose value is null. The occupation event has no value and uses the cycle
 * directly.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

/// <summary>
/// The event types, then the events, each of a type that was stored first.
/// </summary>
public sealed class ModuloEventoTests
{
    [Fact]
    public async Task TipoEventoAlarme_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoEventoAlarme>();
        // The projection includes Identidade as well as Nome, so a restored type with a different
        // identity fails the comparison.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new TipoEventoAlarme(id, nome),
            tipo => (tipo.Identidade, tipo.Nome), "alarmeventtype");
    }

    [Fact]
    public async Task TipoEventoGasto_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoEventoGasto>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new TipoEventoGasto(id, nome),
            tipo => (tipo.Identidade, tipo.Nome), "expenseeventtype");
    }

    [Fact]
    public async Task TipoEventoManutencao_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoEventoManutencao>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new TipoEventoManutencao(id, nome),
            tipo => (tipo.Identidade, tipo.Nome), "maintenanceeventtype");
    }

    [Fact]
    public async Task TipoEventoOcupacao_WithClassification_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoEventoOcupacao>();
        // Classificacao is part of the projection, so the Improdutiva value must survive the round
        // trip, not only the name.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new TipoEventoOcupacao(id, nome, ClassificacaoOcupacao.Improdutiva), tipo => (tipo.Identidade, tipo.Nome, tipo.Classificacao), "ocupationeventtype");
    }

    [Fact]
    public async Task TipoEventoSensor_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTipoEventoSensor>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new TipoEventoSensor(id, nome),
            tipo => (tipo.Identidade, tipo.Nome), "sensoreventtype");
    }

    [Fact]
    public async Task EventoAlarme_OfAStoredType_WithAndWithoutDefaultValue()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoEventoAlarme>();
        // CriarNovaIdentidade supplies the type's identity instead of a fixed number. The type is
        // added before the event repository is used, so the events built below refer to a row that
        // is already stored.
        var tipo = new TipoEventoAlarme(await tipos.CriarNovaIdentidade(), new NomeEntidade("Pressão"));
        await tipos.Adicionar(tipo);
        var repositorio = banco.Obter<RepositorioEventoAlarme>();
        // The identity, name and default value supplied by the helper go straight into the event,
        // while the captured type and the unit Litro stay the same for every event built.
        await ComESemValorPadrao(banco, repositorio, id => repositorio.Existe(id), (id, nome, valor) => new EventoAlarme(id, tipo.Identidade, nome, UnidadeMedida.Litro, valor),
            evento => (evento.Identidade, evento.TipoEventoAlarme, evento.Nome, evento.UnidadeMedida, evento.ValorPadrao), "alarmevent");
    }

    [Fact]
    public async Task EventoGasto_OfAStoredType_WithAndWithoutDefaultValue()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoEventoGasto>();
        // The type's name is only stored data; the event projection compares the type identity
        // held by each event, not this name.
        var tipo = new TipoEventoGasto(await tipos.CriarNovaIdentidade(), new NomeEntidade("Combustível"));
        await tipos.Adicionar(tipo);
        var repositorio = banco.Obter<RepositorioEventoGasto>();
        await ComESemValorPadrao(banco, repositorio, id => repositorio.Existe(id), (id, nome, valor) => new EventoGasto(id, tipo.Identidade, nome, UnidadeMedida.Litro, valor),
            evento => (evento.Identidade, evento.TipoEventoGasto, evento.Nome, evento.UnidadeMedida, evento.ValorPadrao), "expenseevent");
    }

    [Fact]
    public async Task EventoManutencao_OfAStoredType_WithAndWithoutDefaultValue()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoEventoManutencao>();
        var tipo = new TipoEventoManutencao(await tipos.CriarNovaIdentidade(), new NomeEntidade("Troca de óleo"));
        await tipos.Adicionar(tipo);
        var repositorio = banco.Obter<RepositorioEventoManutencao>();
        // Every event test here uses UnidadeMedida.Litro, so the unit is checked with one fixed
        // value only.
        await ComESemValorPadrao(banco, repositorio, id => repositorio.Existe(id), (id, nome, valor) => new EventoManutencao(id, tipo.Identidade, nome, UnidadeMedida.Litro, valor),
            evento => (evento.Identidade, evento.TipoEventoManutencao, evento.Nome, evento.UnidadeMedida, evento.ValorPadrao), "maintenanceevent");
    }

    [Fact]
    public async Task EventoOcupacao_OfAStoredType_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoEventoOcupacao>();
        var tipo = new TipoEventoOcupacao(await tipos.CriarNovaIdentidade(), new NomeEntidade("Parada"), ClassificacaoOcupacao.Improdutiva);
        await tipos.Adicionar(tipo);
        var repositorio = banco.Obter<RepositorioEventoOcupacao>();
        // The occupation event constructor takes no default value, so this test calls
        // CicloEntidadeNomeada.Simples directly instead of ComESemValorPadrao, and its projection
        // has four fields.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new EventoOcupacao(id, tipo.Identidade, nome, UnidadeMedida.Litro),
            evento => (evento.Identidade, evento.TipoEventoOcupacao, evento.Nome, evento.UnidadeMedida), "ocupationevent");
    }

    [Fact]
    public async Task EventoSensor_OfAStoredType_WithAndWithoutDefaultValue()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var tipos = banco.Obter<RepositorioTipoEventoSensor>();
        var tipo = new TipoEventoSensor(await tipos.CriarNovaIdentidade(), new NomeEntidade("Umidade"));
        await tipos.Adicionar(tipo);
        var repositorio = banco.Obter<RepositorioEventoSensor>();
        await ComESemValorPadrao(banco, repositorio, id => repositorio.Existe(id), (id, nome, valor) => new EventoSensor(id, tipo.Identidade, nome, UnidadeMedida.Litro, valor),
            evento => (evento.Identidade, evento.TipoEventoSensor, evento.Nome, evento.UnidadeMedida, evento.ValorPadrao), "sensorevent");
    }

    /// <summary>
    /// The whole cycle with a default value, then an event without one comes back without one.
    /// </summary>
    private static async Task ComESemValorPadrao<TEntidade, TIdentidade>(BancoDadosTeste banco, RepositorioEntidadeNomeada<TEntidade, TIdentidade> repositorio,
        Func<TIdentidade, Task<bool>> existe, Func<TIdentidade, NomeEntidade, ValorPadrao, TEntidade> criar, Func<TEntidade, object> campos, string tabela)
    {
        // The cycle's factory fixes the default value at 2.5 and passes through the identity and
        // name the helper gives, so every entity in the cycle carries a value.
        await CicloEntidadeNomeada.Simples(banco, repositorio, existe, (id, nome) => criar(id, nome, new ValorPadrao(2.5f)), campos, tabela);

        // A new identity from the repository keeps this entity separate from the identities used
        // during the cycle.
        TIdentidade identidade = await repositorio.CriarNovaIdentidade();
        // Null is passed as the value. The name is fixed text, and the type and unit come from the
        // caller's factory.
        TEntidade semValor = criar(identidade, new NomeEntidade("Sem valor padrão"), null);
        await repositorio.Adicionar(semValor);
        // Each caller's projection includes ValorPadrao, so this passes only if the missing value
        // reads back as null.
        Assert.Equal(campos(semValor), campos(await repositorio.Restaurar(identidade)));
    }
}
