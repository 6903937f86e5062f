using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Tests;

/// <summary>
/// The job of a repository of named entities with responsible people: new identity; add with two
/// responsible people; restore as stored; save with one more (restore shows the new set); name
/// lookup; remove (then it no longer exists, restore gives null, no link row is left).
/// </summary>
internal static class CicloEntidadeNomeada
{
    public static async Task ComResponsaveis<TEntidade, TIdentidade>(BancoDadosTeste banco, RepositorioEntidadeNomeada<TEntidade, TIdentidade> repositorio,
        Func<TIdentidade, Task<bool>> existe, Func<TIdentidade, NomeEntidade, TEntidade> criar, Func<TEntidade, object> campos, string tabelaResponsaveis)
        where TEntidade : EntidadeComResponsaveis
    {
        TIdentidade identidade = await repositorio.CriarNovaIdentidade();
        Assert.NotEqual(identidade, await repositorio.CriarNovaIdentidade());
        TEntidade entidade = criar(identidade, new NomeEntidade("Nome guardado"));
        entidade.AdicionarResponsavel(new IdentidadePessoa(1));
        entidade.AdicionarResponsavel(new IdentidadePessoa(2));
        await repositorio.Adicionar(entidade);

        TEntidade restaurada = await repositorio.Restaurar(identidade);
        Assert.Equal(campos(entidade), campos(restaurada));
        Assert.Equal([1, 2], Responsaveis(restaurada));

        restaurada.AdicionarResponsavel(new IdentidadePessoa(3));
        await repositorio.Salvar(restaurada);
        Assert.Equal(new[] { 1, 2, 3 }, Responsaveis(await repositorio.Restaurar(identidade)));

        Assert.True(await repositorio.NomeExiste(new NomeEntidade("Nome guardado")));
        Assert.False(await repositorio.NomeExiste(new NomeEntidade("Nome desconhecido")));

        await repositorio.Remover(await repositorio.Restaurar(identidade));
        Assert.False(await existe(identidade));
        Assert.Null(await repositorio.Restaurar(identidade));
        Assert.Equal(0, banco.Contar(tabelaResponsaveis));
    }

    /// <summary>
    /// The same job for a named entity without responsible people and without fields that change:
    /// a save is seen in the row's version, which goes from 1 to 2.
    /// </summary>
    public static async Task Simples<TEntidade, TIdentidade>(BancoDadosTeste banco, RepositorioEntidadeNomeada<TEntidade, TIdentidade> repositorio,
        Func<TIdentidade, Task<bool>> existe, Func<TIdentidade, NomeEntidade, TEntidade> criar, Func<TEntidade, object> campos, string tabela)
    {
        TIdentidade identidade = await repositorio.CriarNovaIdentidade();
        Assert.NotEqual(identidade, await repositorio.CriarNovaIdentidade());
        TEntidade entidade = criar(identidade, new NomeEntidade("Nome guardado"));
        await repositorio.Adicionar(entidade);

        TEntidade restaurada = await repositorio.Restaurar(identidade);
        Assert.Equal(campos(entidade), campos(restaurada));
        await repositorio.Salvar(restaurada);
        Assert.Equal(2, banco.Escalar($"SELECT version FROM \"{tabela}\""));
        Assert.Equal(campos(entidade), campos(await repositorio.Restaurar(identidade)));

        Assert.True(await repositorio.NomeExiste(new NomeEntidade("Nome guardado")));
        Assert.False(await repositorio.NomeExiste(new NomeEntidade("Nome desconhecido")));

        await repositorio.Remover(await repositorio.Restaurar(identidade));
        Assert.False(await existe(identidade));
        Assert.Null(await repositorio.Restaurar(identidade));
    }

    private static int[] Responsaveis(EntidadeComResponsaveis entidade) => entidade.Responsaveis.Select(r => r.Valor).Order().ToArray();
}
