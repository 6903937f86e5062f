// The start: builds the office model's container over a SQLite file, creates the structure on a
// fresh file, records the version and prints the version found.
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;
using Solribex.Dominio.Aplicacao.Versionamento;
using Solribex.Infrastructure.Database.DependencyInversion;
using Solribex.Infrastructure.DependencyInversion;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <database file>");
    return 1;
}

string connectionString = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
using ServiceProvider container = new ImmutableContainerBuilder(
    [new DatabaseContainerBuilder(connectionString), new GicModeloEscritorioContainerBuilder()]).Build();

var repositorioVersao = container.GetRequiredService<RepositorioVersao>();
Versao versao = await repositorioVersao.Restaurar();
if (versao is null)
{
    Console.WriteLine("No version recorded: creating the structure.");
    foreach (RepositorioInicializavel repositorio in container.GetServices<RepositorioInicializavel>())
        await repositorio.CriarEstrutura(CancellationToken.None);
    await repositorioVersao.Adicionar(new Versao(typeof(GicModeloEscritorioContainerBuilder).Assembly.GetName().Version));
    versao = await repositorioVersao.Restaurar();
}

Console.WriteLine($"Version {versao.Valor}");
return 0;
