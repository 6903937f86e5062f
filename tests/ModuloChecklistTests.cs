/*
 * Runs the four checklist repositories through CicloEntidadeNomeada.Simples, each on a database of
 * its own. The two item tests first store a checklist and build each item around that checklist's
 * identity. Simples reads the row version with a query that has no filter, so only the owner goes
 * in a separate table and the item table holds just the row under test.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloChecklistTests
{
    [Fact]
    public async Task ChecklistImplemento_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioChecklistImplemento>();
        // The tuple of identity and name is compared after each restore. "implementchecklist" is
        // the table whose version Simples reads after the save.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new ChecklistImplemento(id, nome), checklist => (checklist.Identidade, checklist.Nome), "implementchecklist");
    }

    [Fact]
    public async Task ChecklistVeiculo_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioChecklistVeiculo>();
        // The same cycle on vehicle checklists and their table.
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new ChecklistVeiculo(id, nome), checklist => (checklist.Identidade, checklist.Nome), "vehiclechecklist");
    }

    [Fact]
    public async Task ItemChecklistImplemento_OfAStoredChecklist_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var checklists = banco.Obter<RepositorioChecklistImplemento>();
        // The owner is stored before the cycle, and its identity is fixed for every item that
        // criar builds. Putting ChecklistImplemento in campos checks that this reference
        // round-trips.
        var checklist = new ChecklistImplemento(await checklists.CriarNovaIdentidade(), new NomeEntidade("Pulverizador"));
        await checklists.Adicionar(checklist);
        var repositorio = banco.Obter<RepositorioItemChecklistImplemento>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new ItemChecklistImplemento(id, checklist.Identidade, nome),
            item => (item.Identidade, item.ChecklistImplemento, item.Nome), "implementchecklistitem");
    }

    [Fact]
    public async Task ItemChecklistVeiculo_OfAStoredChecklist_AddRestoreSaveRemove()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var checklists = banco.Obter<RepositorioChecklistVeiculo>();
        var checklist = new ChecklistVeiculo(await checklists.CriarNovaIdentidade(), new NomeEntidade("Trator"));
        await checklists.Adicionar(checklist);
        // The item cycle runs under a stored vehicle checklist whose identity the repository made;
        // the tuple includes that reference.
        var repositorio = banco.Obter<RepositorioItemChecklistVeiculo>();
        await CicloEntidadeNomeada.Simples(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new ItemChecklistVeiculo(id, checklist.Identidade, nome),
            item => (item.Identidade, item.ChecklistVeiculo, item.Nome), "vehiclechecklistitem");
    }
}
