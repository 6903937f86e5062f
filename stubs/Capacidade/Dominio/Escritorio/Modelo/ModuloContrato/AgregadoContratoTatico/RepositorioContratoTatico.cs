// Stand-in for the domain's tactical contract repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraContratoTatico : RepositorioLeituraEntidadeNomeada<ContratoTatico, IdentidadeContratoTatico>
{
    Task<bool> Existe(IdentidadeContratoTatico identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioContratoTatico : RepositorioLeituraContratoTatico, RepositorioEntidade<ContratoTatico, IdentidadeContratoTatico>;
