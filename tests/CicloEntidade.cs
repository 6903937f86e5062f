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
}
