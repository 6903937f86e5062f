/*
 * Round-trips fleets, devices, vehicles and vehicle work-front records, each test on a database
 * with its structure built. Fleets go through the named cycle with responsible people, and devices
 * and vehicles go through the plain one, each with a projection of the values that must come back
 * equal. A separate test stores each of the three with its optional values null and checks that
 * they restore as null. The record test walks add, restore, save, existence and removal by a
 * composite key that includes a timestamp.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Power;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloVeiculoTests
{
    /// <summary>
    /// Company 3 and work front 5 are shared by the device and vehicle cases.
    /// </summary>
    private static readonly IdentidadeEmpresa Empresa = new(3);

    private static readonly IdentidadeFrenteTrabalho FrenteTrabalho = new(5);

    [Fact]
    public async Task Frota_WithAVehicleChecklist_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrota>();
        // Every fleet refers to vehicle checklist 4, which the projection checks.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Frota(id, nome, new IdentidadeChecklistVeiculo(4)),
            frota => (frota.Identidade, frota.Nome, frota.ChecklistVeiculo), "fleet_responsible");
    }

    [Fact]
    public async Task Dispositivo_OnAWorkFront_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioDispositivo>();
        // Devices carry company 3 and work front 5.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Dispositivo(id, nome, Empresa, FrenteTrabalho),
            dispositivo => (dispositivo.Identidade, dispositivo.Nome, dispositivo.Empresa, dispositivo.FrenteTrabalho), "device");
    }

    [Fact]
    public async Task Veiculo_WithEveryMeasure_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioVeiculo>();
        // The four Second values 10, 1, 120 and 30 all differ, so two of them swapped between
        // columns would fail the comparison.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Veiculo(id, nome, Empresa, new IdentidadeFrota(2), FrenteTrabalho, new Horsepower(180.5f),
                new MarcaMaquina("Marca"), new ModeloMaquina("Modelo"), new Metre(3.25f), new Second(10f), new Second(1f),
                new Second(120f), new Second(30f), new KilometrePerHour(2.5f)),
            veiculo => (veiculo.Identidade, veiculo.Nome, veiculo.Empresa, veiculo.Frota, veiculo.FrenteTrabalho, veiculo.Potencia,
                veiculo.Marca, veiculo.Modelo, veiculo.Largura, veiculo.IntervaloEnvioTelemetria, veiculo.IntervaloRegistroTelemetria,
                veiculo.TempoEntrarParada, veiculo.TempoSairParada, veiculo.VelocidadeMinimaParaEntrarParada), "vehicle");
    }

    /// <summary>
    /// A fleet without a vehicle checklist, a device without a work front and a vehicle with no
    /// optional value set are stored with nulls there, and come back with none.
    /// </summary>
    [Fact]
    public async Task FrotaDispositivoVeiculo_WithoutOptionalValues_RestoreWithNone()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var frotas = banco.Obter<RepositorioFrota>();
        // The vehicle stored below refers to this fleet.
        IdentidadeFrota frota = await frotas.CriarNovaIdentidade();
        await frotas.Adicionar(new Frota(frota, new NomeEntidade("Frota"), null));
        Assert.Null((await frotas.Restaurar(frota)).ChecklistVeiculo);

        var dispositivos = banco.Obter<RepositorioDispositivo>();
        IdentidadeDispositivo dispositivo = await dispositivos.CriarNovaIdentidade();
        await dispositivos.Adicionar(new Dispositivo(dispositivo, new NomeEntidade("Dispositivo"), Empresa, null));
        Assert.Null((await dispositivos.Restaurar(dispositivo)).FrenteTrabalho);

        var veiculos = banco.Obter<RepositorioVeiculo>();
        IdentidadeVeiculo identidade = await veiculos.CriarNovaIdentidade();
        // Apart from name, company and fleet, all ten remaining arguments are null.
        await veiculos.Adicionar(new Veiculo(identidade, new NomeEntidade("Veículo"), Empresa, frota, null, null, null, null, null, null,
            null, null, null, null));
        Veiculo veiculo = await veiculos.Restaurar(identidade);
        Assert.Equal(frota, veiculo.Frota);
        // Each of the ten optional members is boxed into the array and checked with Assert.Null.
        Assert.All(new object[] { veiculo.FrenteTrabalho, veiculo.Potencia, veiculo.Marca, veiculo.Modelo, veiculo.Largura,
            veiculo.IntervaloEnvioTelemetria, veiculo.IntervaloRegistroTelemetria, veiculo.TempoEntrarParada, veiculo.TempoSairParada,
            veiculo.VelocidadeMinimaParaEntrarParada }, Assert.Null);
    }

    [Fact]
    public async Task RegistroFrenteTrabalhoVeiculo_AddRestoreExistsRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioRegistroFrenteTrabalhoVeiculo>();
        // The key holds a UTC instant with 250 milliseconds, work front 5 and vehicle 9; the
        // restored identity must match it in every part.
        var identidade = new IdentidadeRegistroFrenteTrabalhoVeiculo(new DateTime(2026, 3, 14, 8, 30, 15, 250, DateTimeKind.Utc),
            FrenteTrabalho, new IdentidadeVeiculo(9));
        await repositorio.Adicionar(new RegistroFrenteTrabalhoVeiculo(identidade));

        // The record holds nothing but its identity, so saving a restored copy changes no value;
        // the restore after it must still give the same identity.
        await repositorio.Salvar(await repositorio.Restaurar(identidade));
        Assert.Equal(identidade, (await repositorio.Restaurar(identidade)).Identidade);
        Assert.True(await repositorio.Existe(identidade));
        // Changing only the vehicle, to 10, makes Existe false, so the check matches the whole
        // key.
        Assert.False(await repositorio.Existe(identidade with { Veiculo = new IdentidadeVeiculo(10) }));

        // Removal is given a newly built record with the same identity, not a restored one, and
        // the row still goes.
        await repositorio.Remover(new RegistroFrenteTrabalhoVeiculo(identidade));
        Assert.False(await repositorio.Existe(identidade));
        Assert.Null(await repositorio.Restaurar(identidade));
    }
}
