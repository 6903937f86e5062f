/*
 * Round-trips farms, blocks and plots, each built on the identity of a parent stored first. A plot
 * refers to a block, a block to a farm and a farm to a company, and the private helpers build that
 * chain by calling one another. The three full cycles use CicloEntidadeNomeada.ComResponsaveis
 * with a shared area of 12.5 and a four-byte boundary. A last test stores a plot with no area and
 * an empty boundary and reads it back.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloLocalTests
{
    /// <summary>
    /// One area value shared by every full cycle; the projections compare it directly.
    /// </summary>
    private static readonly Hectare Area = new(12.5f);

    /// <summary>
    /// Returns a new Geometria on each call, so no two entities share a boundary instance. Its
    /// bytes read as hex 0100FF7F.
    /// </summary>
    private static Geometria Contorno() => new([0x01, 0x00, 0xFF, 0x7F]);

    /// <summary>
    /// Boundaries are compared as hex text, so the comparison depends on the bytes' content,
    /// whatever equality Geometria itself defines. For Contorno() this yields 0100FF7F.
    /// </summary>
    private static string Bytes(Geometria contorno) => Convert.ToHexString(contorno.Valor.ToArray());

    [Fact]
    public async Task Fazenda_OfAStoredCompany_AddRestoreSaveRemove_WithAreaBoundaryAndResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        // The farm refers to a company added first through EmpresaGuardada; the factory captures
        // only that company's identity.
        IdentidadeEmpresa empresa = await EmpresaGuardada(banco);
        var repositorio = banco.Obter<RepositorioFazenda>();
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Fazenda(id, nome, empresa, Area, Contorno()),
            fazenda => (fazenda.Identidade, fazenda.Nome, fazenda.Empresa, fazenda.Area, Bytes(fazenda.Contorno)), "farm_responsible");
    }

    [Fact]
    public async Task Bloco_OfAStoredFarm_AddRestoreSaveRemove_WithAreaBoundaryAndResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        // FazendaGuardada stores a company and then a farm under it, and only the farm's identity
        // is returned here.
        IdentidadeFazenda fazenda = await FazendaGuardada(banco);
        var repositorio = banco.Obter<RepositorioBloco>();
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Bloco(id, fazenda, nome, Area, Contorno()),
            bloco => (bloco.Identidade, bloco.Fazenda, bloco.Nome, bloco.Area, Bytes(bloco.Contorno)), "sector_responsible");
    }

    [Fact]
    public async Task Talhao_OfAStoredBlock_AddRestoreSaveRemove_WithAreaBoundaryAndResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        IdentidadeBloco bloco = await BlocoGuardado(banco);
        var repositorio = banco.Obter<RepositorioTalhao>();
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id),
            (id, nome) => new Talhao(id, bloco, nome, Area, Contorno()),
            talhao => (talhao.Identidade, talhao.Bloco, talhao.Nome, talhao.Area, Bytes(talhao.Contorno)), "field_responsible");
    }

    /// <summary>
    /// A plot with no area and a boundary without bytes is stored, like a farm or a block, with
    /// neither; both come back empty.
    /// </summary>
    [Fact]
    public async Task Talhao_WithoutAreaOrBoundaryBytes_RestoresWithNeither()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        IdentidadeBloco bloco = await BlocoGuardado(banco);
        var repositorio = banco.Obter<RepositorioTalhao>();
        IdentidadeTalhao identidade = await repositorio.CriarNovaIdentidade();
        // The area is null, and the boundary wraps null rather than bytes.
        await repositorio.Adicionar(new Talhao(identidade, bloco, new NomeEntidade("Talhão sem contorno"), null, new Geometria(null)));

        // The plot is read back by the identity created above, and its area and boundary are
        // checked on their own rather than through Bytes.
        Talhao restaurado = await repositorio.Restaurar(identidade);
        Assert.Null(restaurado.Area);
        Assert.Null(restaurado.Contorno);
    }

    private static async Task<IdentidadeEmpresa> EmpresaGuardada(BancoDadosTeste banco)
    {
        var empresas = banco.Obter<RepositorioEmpresa>();
        IdentidadeEmpresa empresa = await empresas.CriarNovaIdentidade();
        // The company gets a fixed name and address; callers use only its identity.
        await empresas.Adicionar(new Empresa(empresa, new NomeEntidade("Empresa"), new EnderecoSimplificado("Brasil", "MT", "Sorriso")));
        return empresa;
    }

    private static async Task<IdentidadeFazenda> FazendaGuardada(BancoDadosTeste banco)
    {
        IdentidadeEmpresa empresa = await EmpresaGuardada(banco);
        var fazendas = banco.Obter<RepositorioFazenda>();
        IdentidadeFazenda fazenda = await fazendas.CriarNovaIdentidade();
        // The farm is stored with a null area and a null boundary; callers use only the returned
        // identity.
        await fazendas.Adicionar(new Fazenda(fazenda, new NomeEntidade("Fazenda"), empresa, null, null));
        return fazenda;
    }

    private static async Task<IdentidadeBloco> BlocoGuardado(BancoDadosTeste banco)
    {
        // Builds the whole chain: a new company, then a farm under it, then this block. Each call
        // adds one row of each kind.
        IdentidadeFazenda fazenda = await FazendaGuardada(banco);
        var blocos = banco.Obter<RepositorioBloco>();
        IdentidadeBloco bloco = await blocos.CriarNovaIdentidade();
        await blocos.Adicionar(new Bloco(bloco, fazenda, new NomeEntidade("Bloco"), null, null));
        return bloco;
    }
}
