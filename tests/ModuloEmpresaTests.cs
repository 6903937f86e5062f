/*
 * Checks that companies, work fronts and shifts survive the CicloEntidadeNomeada.ComResponsaveis
 * cycle, with each test passing the name of its responsible-person link table to the helper. Each
 * factory takes the identity and name from the helper and fills the remaining fields with fixed
 * values, which the projection then compares. A last test removes a shift through a provider from
 * ComChavesEstrangeiras and checks that both the shift table and its link table end up empty.
 */
using Microsoft.Extensions.DependencyInjection;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Mathematics.Model.TimeDate;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloEmpresaTests
{
    [Fact]
    public async Task Empresa_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioEmpresa>();
        // The address is the same three fixed values for every company built, so a restored
        // company must match it field for field through the projection.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Empresa(id, nome, new EnderecoSimplificado("Brasil", "MT", "Sorriso")),
            empresa => (empresa.Nome, empresa.Endereco), "company_responsible");
    }

    [Fact]
    public async Task FrenteTrabalho_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioFrenteTrabalho>();
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new FrenteTrabalho(id, nome, PermissaoPlanejamento.Permitida, PermissaoVisualizacaoPlanejamento.Todas),
            frente => (frente.Nome, frente.PermissaoPlanejamento, frente.PermissaoVisualizacaoPlanejamento), "workfront_responsible");
    }

    [Fact]
    public async Task Turno_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioTurno>();
        // 64,800,000 ms after midnight is 18:00 and 21,600,000 ms is 06:00, so the start is later
        // in the day than the end. The projection compares Inicio and Fim separately, so swapping
        // them on the way back would fail.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Turno(id, nome, new IdentidadeEmpresa(7), TimeOfDay.FromTimeElapsedFromMidnight(new Millisecond(64_800_000)),
                TimeOfDay.FromTimeElapsedFromMidnight(new Millisecond(21_600_000))),
            turno => (turno.Nome, turno.Empresa, turno.Inicio, turno.Fim), "workshift_responsible");
    }

    [Fact]
    public async Task Turno_Remove_WithForeignKeysEnforced_DeletesTheLinksBeforeTheShift()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        // The shift and its responsible person 1 are stored through the banco's own provider. Only
        // the removal below goes through the provider from ComChavesEstrangeiras.
        var turno = new Turno(await banco.Obter<RepositorioTurno>().CriarNovaIdentidade(), new NomeEntidade("Noite"), new IdentidadeEmpresa(7),
            TimeOfDay.FromTimeElapsedFromMidnight(new Millisecond(64_800_000)), TimeOfDay.FromTimeElapsedFromMidnight(new Millisecond(21_600_000)));
        turno.AdicionarResponsavel(new IdentidadePessoa(1));
        await banco.Obter<RepositorioTurno>().Adicionar(turno);

        using ServiceProvider chavesEstrangeiras = banco.ComChavesEstrangeiras();
        var repositorio = chavesEstrangeiras.GetRequiredService<RepositorioTurno>();
        // The shift is restored through the same provider before Remover receives it.
        await repositorio.Remover(await repositorio.Restaurar(turno.Identidade));
        // Zero rows in both the shift table and its link table show that the removal cleared the
        // links as well as the shift.
        Assert.Equal((0L, 0L), (banco.Contar("workshift"), banco.Contar("workshift_responsible")));
    }
}
