/*
 * Checks that the version repository restores nothing before the structure exists, and afterwards
 * restores the version with the latest date regardless of the order in which rows were written.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

public sealed class RepositorioVersaoTests
{
    [Fact]
    public async Task Restaurar_GivesNullBeforeTheStructure_ThenTheNewestVersionByUpdateTime()
    {
        // Unlike the other tests, the database starts without its structure.
        using var banco = new BancoDadosTeste();
        var repositorio = banco.Obter<RepositorioVersao>();

        Assert.Null(await repositorio.Restaurar());

        await banco.CriarEstrutura();
        await repositorio.Adicionar(new Versao(new Version(1, 0, 0), new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
        Assert.Equal(new Version(1, 0, 0), (await repositorio.Restaurar()).Valor);

        // Dated after 1.0.0, version 1.1.0 becomes the newest.
        await repositorio.Salvar(new Versao(new Version(1, 1, 0), new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc)));
        Assert.Equal(new Version(1, 1, 0), (await repositorio.Restaurar()).Valor);

        // A row saved later but dated earlier does not become the newest.
        await repositorio.Salvar(new Versao(new Version(1, 0, 5), new DateTime(2026, 1, 15, 0, 0, 0, DateTimeKind.Utc)));
        Assert.Equal(new Version(1, 1, 0), (await repositorio.Restaurar()).Valor);
        // Each Adicionar or Salvar left its own row, three in all, so Salvar adds rather than
        // replaces.
        Assert.Equal(3, banco.Contar("gicversion"));
    }
}
