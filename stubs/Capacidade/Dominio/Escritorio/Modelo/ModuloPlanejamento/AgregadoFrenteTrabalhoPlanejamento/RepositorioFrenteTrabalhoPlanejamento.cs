// Stand-in for the domain's plan's work-front link repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrenteTrabalhoPlanejamento : RepositorioLeituraEntidade<FrenteTrabalhoPlanejamento, IdentidadeFrenteTrabalhoPlanejamento>
{
    Task<bool> Existe(IdentidadeFrenteTrabalhoPlanejamento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrenteTrabalhoPlanejamento : RepositorioLeituraFrenteTrabalhoPlanejamento, RepositorioEntidade<FrenteTrabalhoPlanejamento, IdentidadeFrenteTrabalhoPlanejamento>;
