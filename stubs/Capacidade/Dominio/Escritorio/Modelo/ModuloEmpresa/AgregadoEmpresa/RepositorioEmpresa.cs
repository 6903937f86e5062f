// Stand-in for the domain's company repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEmpresa : RepositorioLeituraEntidadeNomeada<Empresa, IdentidadeEmpresa>
{
    Task<bool> Existe(IdentidadeEmpresa identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEmpresa : RepositorioLeituraEmpresa, RepositorioEntidadeNomeada<Empresa, IdentidadeEmpresa>;
