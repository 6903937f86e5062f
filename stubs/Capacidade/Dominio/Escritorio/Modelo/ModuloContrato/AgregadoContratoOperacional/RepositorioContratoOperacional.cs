// Stand-in for the domain's operational contract repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraContratoOperacional : RepositorioLeituraEntidadeNomeada<ContratoOperacional, IdentidadeContratoOperacional>
{
    Task<bool> Existe(IdentidadeContratoOperacional identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioContratoOperacional : RepositorioLeituraContratoOperacional, RepositorioEntidade<ContratoOperacional, IdentidadeContratoOperacional>;
