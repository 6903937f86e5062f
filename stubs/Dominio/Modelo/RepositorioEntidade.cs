// Stand-in for what the domain's repositories have in common: those of entities known by their identity alone, and those of named entities with a generated identity.
namespace Solribex.Dominio.Modelo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Model;

public interface RepositorioLeituraEntidade<TEntidade, TIdentidade>
{
    Task<TEntidade> Restaurar(TIdentidade identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEntidade<TEntidade, TIdentidade> : RepositorioLeituraEntidade<TEntidade, TIdentidade>
{
    Task Adicionar(TEntidade entidade, WorkContext context = null);

    Task Salvar(TEntidade entidade, WorkContext context = null);

    Task Remover(TEntidade entidade, WorkContext context = null);
}

public interface RepositorioLeituraEntidadeNomeada<TEntidade, TIdentidade> : RepositorioLeituraEntidade<TEntidade, TIdentidade>
{
    Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default);
}

public interface RepositorioEntidadeNomeada<TEntidade, TIdentidade> : RepositorioLeituraEntidadeNomeada<TEntidade, TIdentidade>,
    RepositorioEntidade<TEntidade, TIdentidade>
{
    Task<TIdentidade> CriarNovaIdentidade(CancellationToken cancellationToken = default);
}
