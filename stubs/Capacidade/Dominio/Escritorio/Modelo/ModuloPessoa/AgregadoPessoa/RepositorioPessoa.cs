// Stand-in for the domain's person repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraPessoa : RepositorioLeituraEntidadeNomeada<Pessoa, IdentidadePessoa>
{
    Task<bool> Existe(IdentidadePessoa identidade, CancellationToken cancellationToken = default);

    Task<bool> LoginExiste(LoginUsuario login, CancellationToken cancellationToken = default);
}

public interface RepositorioPessoa : RepositorioLeituraPessoa, RepositorioEntidadeNomeada<Pessoa, IdentidadePessoa>;
