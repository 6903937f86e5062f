// The start: builds the office model's container over a SQLite file, creates the structure on a
// fresh file, records the version and prints the version found; then stores a few aggregates and
// prints what it restores.
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Capacidade.Dominio.Escritorio.Modelo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Aplicacao.Versionamento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DependencyInversion;
using Solribex.Infrastructure.DependencyInversion;

// Exactly one argument, the database file path, is accepted. With none or with two or more, the
// usage goes to standard error and the program exits with code 1 before any container is built.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <database file>");
    return 1;
}

// The builder puts the path into the Data Source setting. Under Microsoft.Data.Sqlite's default
// open mode, a missing file is created on first connection. The container built on the next line
// is disposed when the top-level statements return.
string connectionString = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
using ServiceProvider container = new ImmutableContainerBuilder(
    [new DatabaseContainerBuilder(connectionString), new GicModeloEscritorioContainerBuilder()]).Build();

var repositorioVersao = container.GetRequiredService<RepositorioVersao>();
// A null result is what selects the structure-creation branch below. Any non-null version skips
// creation entirely.
Versao versao = await repositorioVersao.Restaurar();
if (versao is null)
{
    Console.WriteLine("No version recorded: creating the structure.");
    // Each service registered as RepositorioInicializavel creates its own structure. They run one
    // at a time, in the order the container returns them.
    foreach (RepositorioInicializavel repositorio in container.GetServices<RepositorioInicializavel>())
        await repositorio.CriarEstrutura(CancellationToken.None);
    // The stored version is the assembly version of GicModeloEscritorioContainerBuilder, not of
    // this example program.
    await repositorioVersao.Adicionar(new Versao(typeof(GicModeloEscritorioContainerBuilder).Assembly.GetName().Version));
    // The version is read back after it is written, so the print below shows the stored value
    // rather than the object built here.
    versao = await repositorioVersao.Restaurar();
}

Console.WriteLine($"Version {versao.Valor}");

var repositorioEmpresa = container.GetRequiredService<RepositorioEmpresa>();
// Identities come from the repositories before the aggregates are built. The company and job title
// are stored before the person who refers to them by identity.
var empresa = new Empresa(await repositorioEmpresa.CriarNovaIdentidade(), new NomeEntidade("Agro Sul"), new EnderecoSimplificado("Brasil", "MT", "Sorriso"));
await repositorioEmpresa.Adicionar(empresa);
var repositorioCargo = container.GetRequiredService<RepositorioCargo>();
var cargo = new Cargo(await repositorioCargo.CriarNovaIdentidade(), new NomeEntidade("Agronomo"));
await repositorioCargo.Adicionar(cargo);
var repositorioPessoa = container.GetRequiredService<RepositorioPessoa>();
// The person's identity is fetched first because it is also part of the login, so each run gets a
// different login. For example, identity 7 gives login "ana7".
var identidadePessoa = await repositorioPessoa.CriarNovaIdentidade();
// The person keeps only the identities of its company and job title, reuses the company's address,
// and passes null for two arguments.
await repositorioPessoa.Adicionar(new Pessoa(identidadePessoa, new NomeEntidade("Ana Souza"), empresa.Identidade, cargo.Identidade,
    NivelAcesso.Supervisor, new CredencialPessoa(new LoginUsuario($"ana{identidadePessoa.Valor}"), new SenhaUsuario("segredo")),
    new ControleAcessoPessoa(false, 0), empresa.Endereco, new Email("ana@agrosul.com.br"), new NumeroTelefone("55", "66", "999990000"), null,
    new Idioma("pt-BR"), DateTime.UtcNow, null));

// The person is restored through the same repository, so the output shows what storage returns
// rather than the object built above.
Pessoa pessoa = await repositorioPessoa.Restaurar(identidadePessoa);
// The "u" format writes the date without converting it. The trailing Z is correct only because the
// date was taken from DateTime.UtcNow.
Console.WriteLine($"Person {pessoa.Identidade.Valor}: {pessoa.Nome.Valor}, login {pessoa.Credencial.Login.Valor}, {pessoa.NivelAcesso}, " +
    $"company {pessoa.Empresa.Valor}, job title {pessoa.Cargo.Valor}, {pessoa.Endereco.Cidade}/{pessoa.Endereco.Estado}, {pessoa.Email.Address}, " +
    $"phone {pessoa.TelefonePrincipal.CodigoPais} {pessoa.TelefonePrincipal.CodigoRegiao} {pessoa.TelefonePrincipal.NumeroAssinante}, " +
    $"{pessoa.Idioma.Cultura.Name}, registered {pessoa.DataCadastro:u}");
// Exit code 0 means every step above finished without an exception.
return 0;
