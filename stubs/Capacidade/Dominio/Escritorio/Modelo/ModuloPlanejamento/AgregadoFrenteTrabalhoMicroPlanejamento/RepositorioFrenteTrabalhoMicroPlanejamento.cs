// Stand-in for the domain's micro-plan's work-front link repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrenteTrabalhoMicroPlanejamento : RepositorioLeituraEntidade<FrenteTrabalhoMicroPlanejamento, IdentidadeFrenteTrabalhoMicroPlanejamento>
{
    Task<bool> Existe(IdentidadeFrenteTrabalhoMicroPlanejamento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrenteTrabalhoMicroPlanejamento : RepositorioLeituraFrenteTrabalhoMicroPlanejamento, RepositorioEntidade<FrenteTrabalhoMicroPlanejamento, IdentidadeFrenteTrabalhoMicroPlanejamento>;
