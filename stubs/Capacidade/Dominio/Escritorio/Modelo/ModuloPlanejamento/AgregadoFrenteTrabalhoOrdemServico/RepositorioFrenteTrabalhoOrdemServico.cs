// Stand-in for the domain's service order's work-front link repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrenteTrabalhoOrdemServico : RepositorioLeituraEntidade<FrenteTrabalhoOrdemServico, IdentidadeFrenteTrabalhoOrdemServico>
{
    Task<bool> Existe(IdentidadeFrenteTrabalhoOrdemServico identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrenteTrabalhoOrdemServico : RepositorioLeituraFrenteTrabalhoOrdemServico, RepositorioEntidade<FrenteTrabalhoOrdemServico, IdentidadeFrenteTrabalhoOrdemServico>;
