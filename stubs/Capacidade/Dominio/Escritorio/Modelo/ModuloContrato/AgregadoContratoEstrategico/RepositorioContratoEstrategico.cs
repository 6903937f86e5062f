// Stand-in for the domain's strategic contract repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraContratoEstrategico : RepositorioLeituraEntidadeNomeada<ContratoEstrategico, IdentidadeContratoEstrategico>
{
    Task<bool> Existe(IdentidadeContratoEstrategico identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioContratoEstrategico : RepositorioLeituraContratoEstrategico, RepositorioEntidade<ContratoEstrategico, IdentidadeContratoEstrategico>;
