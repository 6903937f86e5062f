// Stand-in for the domain's repository whose storage structure is created at the start.
namespace Solribex.Dominio.Aplicacao.Versionamento;

using System.Threading;
using System.Threading.Tasks;

public interface RepositorioInicializavel
{
    Task CriarEstrutura(CancellationToken cancellationToken);
}
