using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

/// <summary>
/// The job of a repository of entities known by an identity the caller builds: add; it exists and
/// another identity does not; restore as stored; save (the row's version goes from 1 to 2); remove
/// (then it no longer exists and restore gives null).
/// </summary>
internal static class CicloEntidade
{
    public static async Task PorIdentidade<TEntidade, TIdentidade>(BancoDadosTeste banco, RepositorioEntidade<TEntidade, TIdentidade> repositorio,
        Func<TIdentidade, Task<bool>> existe, TIdentidade identidade, TIdentidade outra, TEntidade entidade, Func<TEntidade, object> campos, string tabela)
    {
        await repositorio.Adicionar(entidade);
        Assert.True(await existe(identidade));
        Assert.False(await existe(outra));
        Assert.Null(await repositorio.Restaurar(outra));

        TEntidade restaurada = await repositorio.Restaurar(identidade);
        Assert.Equal(campos(entidade), campos(restaurada));
        await repositorio.Salvar(restaurada);
        Assert.Equal(2, banco.Escalar($"SELECT version FROM \"{tabela}\""));
        Assert.Equal(campos(entidade), campos(await repositorio.Restaurar(identidade)));

        await repositorio.Remover(await repositorio.Restaurar(identidade));
        Assert.False(await existe(identidade));
        Assert.Null(await repositorio.Restaurar(identidade));
    }

    /// <summary>
    /// The job of a repository of named entities with a period, known by an identity the caller
    /// builds: the whole cycle on an open one with a name and both dates; a closed one without them
    /// comes back without them; the name is looked up.
    /// </summary>
    public static async Task PorIdentidadeComPeriodo<TRepositorio, TEntidade, TIdentidade>(BancoDadosTeste banco, TRepositorio repositorio,
        Func<TIdentidade, Task<bool>> existe, TIdentidade identidade, TIdentidade outra, Func<TIdentidade, NomeEntidade, DateTime?, DateTime?, bool, TEntidade> criar,
        Func<TEntidade, object> campos, string tabela)
        where TRepositorio : RepositorioEntidade<TEntidade, TIdentidade>, RepositorioLeituraEntidadeNomeada<TEntidade, TIdentidade>
    {
        var nome = new NomeEntidade("Safra 2026");
        var inicio = new DateTime(2026, 3, 14, 8, 30, 15, 250, DateTimeKind.Utc);
        await PorIdentidade(banco, repositorio, existe, identidade, outra, criar(identidade, nome, inicio, inicio.AddDays(90), true), campos, tabela);

        TEntidade semNome = criar(outra, null, null, null, false);
        await repositorio.Adicionar(semNome);
        Assert.Equal(campos(semNome), campos(await repositorio.Restaurar(outra)));
        Assert.False(await repositorio.NomeExiste(nome));
        await repositorio.Adicionar(criar(identidade, nome, null, null, true));
        Assert.True(await repositorio.NomeExiste(nome));
    }
}
