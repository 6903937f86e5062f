// Stand-in for what the domain's repositories of named entities with a generated identity have in common.
namespace Solribex.Dominio.Modelo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Model;

public interface RepositorioLeituraEntidadeNomeada<TEntidade, TIdentidade>
{
    Task<TEntidade> Restaurar(TIdentidade identidade, CancellationToken cancellationToken = default);

    Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default);
}

public interface RepositorioEntidadeNomeada<TEntidade, TIdentidade> : RepositorioLeituraEntidadeNomeada<TEntidade, TIdentidade>
{
    Task<TIdentidade> CriarNovaIdentidade(CancellationToken cancellationToken = default);

    Task Adicionar(TEntidade entidade, WorkContext context = null);

    Task Salvar(TEntidade entidade, WorkContext context = null);

    Task Remover(TEntidade entidade, WorkContext context = null);
}
