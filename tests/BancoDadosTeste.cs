/*
 * Gives each test its own SQLite file behind the composed root container. ComEstrutura has the
 * tables created before any repository call. Escalar and Contar read that file through their own
 * connection, outside the container.
 */
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion;
using Solribex.Dominio.Aplicacao.Versionamento;
using Solribex.Infrastructure.Database.DependencyInversion;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

/// <summary>
/// The root container over a fresh SQLite file in a temporary folder, as a caller builds it.
/// </summary>
public sealed class BancoDadosTeste : IDisposable
{
    /// <summary>
    /// CreateTempSubdirectory makes a new, uniquely named folder, so instances created side by side
    /// never share a database file.
    /// </summary>
    private readonly string pasta = Directory.CreateTempSubdirectory("gic").FullName;

    public BancoDadosTeste()
    {
        ConnectionString = new SqliteConnectionStringBuilder { DataSource = Path.Combine(pasta, "gic.db") }.ToString();
        Container = Construir(ConnectionString);
    }

    /// <summary>
    /// A second root container over the same file, whose connections enforce foreign keys.
    /// </summary>
    public ServiceProvider ComChavesEstrangeiras() => Construir(ConnectionString + ";Foreign Keys=True");

    private static ServiceProvider Construir(string connectionString) => new ImmutableContainerBuilder(
        [new DatabaseContainerBuilder(connectionString), new GicModeloEscritorioContainerBuilder()]).Build();

    public string ConnectionString { get; }

    public ServiceProvider Container { get; }

    public T Obter<T>() => Container.GetRequiredService<T>();

    public async Task CriarEstrutura()
    {
        // Each registration of RepositorioInicializavel is resolved and awaited in turn, one after
        // another; a repository not registered under that type gets no structure here.
        foreach (RepositorioInicializavel repositorio in Container.GetServices<RepositorioInicializavel>())
            await repositorio.CriarEstrutura(CancellationToken.None);
    }

    public static async Task<BancoDadosTeste> ComEstrutura()
    {
        var banco = new BancoDadosTeste();
        await banco.CriarEstrutura();
        return banco;
    }

    public long Contar(string tabela) => Escalar($"SELECT COUNT(*) FROM \"{tabela}\"");

    public long Escalar(string sql)
    {
        using var connection = new SqliteConnection(ConnectionString);
        connection.Open();
        using SqliteCommand command = connection.CreateCommand();
        command.CommandText = sql;
        // SQLite returns integers as Int64, so COUNT(*) and the version column unbox to long; a
        // query that yields no row gives null, and this cast then throws.
        return (long)command.ExecuteScalar();
    }

    public void Dispose()
    {
        Container.Dispose();
        // The container is disposed first, then the pooled connections are closed, because a
        // connection left open in the pool can keep the file locked and make the folder deletion
        // fail.
        SqliteConnection.ClearAllPools();
        Directory.Delete(pasta, true);
    }
}
