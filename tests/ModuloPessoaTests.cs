/*
 * Exercises the job-title and person repositories, each test opening a test database with its
 * structure built and getting repositories from it through Obter. The job-title case runs the
 * shared named-entity cycle with responsible people. One person case stores a company and a job
 * title first, round-trips a person with every optional value set, checks the row version after a
 * save and probes the login and name lookups. Another person case round-trips a person whose
 * optional parts are null. The last case checks the exceptions for saving or removing an entity
 * never added, and for saving a stale copy.
 */
using System.Data;
using System.Resources;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class ModuloPessoaTests
{
    [Fact]
    public async Task Cargo_AddRestoreSaveRemove_WithResponsiblePeople()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioCargo>();
        // Only the name is projected for comparison, so a job title's round trip is judged on Nome
        // alone.
        await CicloEntidadeNomeada.ComResponsaveis(banco, repositorio, id => repositorio.Existe(id), (id, nome) => new Cargo(id, nome),
            cargo => cargo.Nome, "jobtitle_responsible");
    }

    [Fact]
    public async Task Pessoa_AddRestoreSaveRemove_AndLookUpLoginAndName()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioPessoa>();
        // The company and job title are stored through their own repositories first, and their
        // identities go into the person.
        IdentidadeEmpresa empresa = await banco.Obter<RepositorioEmpresa>().CriarNovaIdentidade();
        await banco.Obter<RepositorioEmpresa>().Adicionar(new Empresa(empresa, new NomeEntidade("Agro Sul"), null));
        IdentidadeCargo cargo = await banco.Obter<RepositorioCargo>().CriarNovaIdentidade();
        await banco.Obter<RepositorioCargo>().Adicionar(new Cargo(cargo, new NomeEntidade("Agronomo")));
        IdentidadePessoa identidade = await repositorio.CriarNovaIdentidade();
        var pessoa = new Pessoa(identidade, new NomeEntidade("Ana Souza"), empresa, cargo, NivelAcesso.Supervisor,
            new CredencialPessoa(new LoginUsuario("ana"), new SenhaUsuario("segredo")), new ControleAcessoPessoa(true, 2),
            new EnderecoSimplificado("Brasil", "MT", "Sorriso"), new Email("ana@agrosul.com.br"), new NumeroTelefone("55", "66", "999990000"),
            new NumeroTelefone("55", "35440000"), new Idioma("pt-BR"), new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc),
            new DateTime(2026, 12, 1, 9, 30, 15, DateTimeKind.Utc));
        await repositorio.Adicionar(pessoa);

        Pessoa restaurada = await repositorio.Restaurar(identidade);
        // Tuple equality compares each pair by value; the person's values are split over two
        // asserts.
        Assert.Equal(
            (pessoa.Nome, pessoa.Empresa, pessoa.Cargo, pessoa.NivelAcesso, pessoa.Credencial, pessoa.ControleAcesso, pessoa.Endereco, pessoa.Email),
            (restaurada.Nome, restaurada.Empresa, restaurada.Cargo, restaurada.NivelAcesso, restaurada.Credencial, restaurada.ControleAcesso, restaurada.Endereco, restaurada.Email));
        // The language is compared through its culture name rather than as an object. DateTime
        // equality ignores Kind, so the two dates are checked by instant only, down to the second.
        Assert.Equal((pessoa.TelefonePrincipal, pessoa.TelefoneSecundario, "pt-BR", pessoa.DataCadastro, pessoa.DataUltimoAcesso),
            (restaurada.TelefonePrincipal, restaurada.TelefoneSecundario, restaurada.Idioma.Cultura.Name, restaurada.DataCadastro, restaurada.DataUltimoAcesso));

        await repositorio.Salvar(restaurada);
        // Only one person row exists, so the scalar reads it; one add followed by one save must
        // leave its version at 2.
        Assert.Equal(2, banco.Escalar("SELECT version FROM person"));

        // "ana" and "Ana Souza" are found by the login and name lookups, while "bia" and "Bia
        // Souza" are not.
        Assert.True(await repositorio.LoginExiste(new LoginUsuario("ana")));
        Assert.False(await repositorio.LoginExiste(new LoginUsuario("bia")));
        Assert.True(await repositorio.NomeExiste(new NomeEntidade("Ana Souza")));
        Assert.False(await repositorio.NomeExiste(new NomeEntidade("Bia Souza")));

        // Removal is given a freshly restored copy, not the one just saved; afterwards Existe is
        // false and Restaurar yields null rather than throwing.
        await repositorio.Remover(await repositorio.Restaurar(identidade));
        Assert.False(await repositorio.Existe(identidade));
        Assert.Null(await repositorio.Restaurar(identidade));
    }

    [Fact]
    public async Task Pessoa_WithoutCredentialOrAccessControl_IsStoredAndRestoredWithoutThem()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioPessoa>();
        IdentidadePessoa identidade = await repositorio.CriarNovaIdentidade();
        // Company and job title identity 1 are used without being stored in this test. The seven
        // nulls fill credential, access control, address, email, both phones and language, and the
        // last-access date is null as well.
        await repositorio.Adicionar(new Pessoa(identidade, new NomeEntidade("Joao Lima"), new IdentidadeEmpresa(1), new IdentidadeCargo(1),
            NivelAcesso.Operador, null, null, null, null, null, null, null, new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc), null));

        Pessoa restaurada = await repositorio.Restaurar(identidade);
        // Both optional parts come back null while the name is kept.
        Assert.Equal((null, null, "Joao Lima"), (restaurada.Credencial, restaurada.ControleAcesso, restaurada.Nome.Valor));
    }

    [Fact]
    public async Task SalvarAndRemover_RejectAnEntityNeverAdded_AndAStaleSnapshot()
    {
        using var banco = await BancoDadosTeste.ComEstrutura();
        var repositorio = banco.Obter<RepositorioCargo>();
        // Expected messages come from the Strings resources in the assembly holding
        // GicModeloEscritorioContainerBuilder, looked up in the current UI culture, so the test
        // holds no literal message text.
        var strings = new ResourceManager("Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Strings",
            typeof(GicModeloEscritorioContainerBuilder).Assembly);
        // This job title exists only in memory, so the first save and the first remove both meet
        // an entity the repository was never given.
        var novo = new Cargo(new IdentidadeCargo(1), new NomeEntidade("Tratorista"));

        var salvar = await Assert.ThrowsAsync<InvalidOperationException>(() => repositorio.Salvar(novo));
        Assert.Equal(strings.GetString("SalvarEntidadeNaoAdicionada"), salvar.Message);
        var remover = await Assert.ThrowsAsync<InvalidOperationException>(() => repositorio.Remover(novo));
        Assert.Equal(strings.GetString("RemoverEntidadeNaoAdicionada"), remover.Message);

        await repositorio.Adicionar(novo);
        // Both copies are restored from the same row and start from the same stored state; after
        // the first is saved, the second save is refused with DBConcurrencyException.
        Cargo primeiro = await repositorio.Restaurar(novo.Identidade);
        Cargo segundo = await repositorio.Restaurar(novo.Identidade);
        await repositorio.Salvar(primeiro);
        await Assert.ThrowsAsync<DBConcurrencyException>(() => repositorio.Salvar(segundo));
        // The refused save leaves the row in place.
        Assert.True(await repositorio.Existe(novo.Identidade));
    }
}
