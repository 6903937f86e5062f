// Stand-in for the domain's service order repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraOrdemServico : RepositorioLeituraEntidadeNomeada<OrdemServico, IdentidadeOrdemServico>
{
    Task<bool> Existe(IdentidadeOrdemServico identidade, CancellationToken cancellationToken = default);

    Task<bool> NomeCurtoExiste(NomeCurtoEntidade nome, CancellationToken cancellationToken = default);
}

public interface RepositorioOrdemServico : RepositorioLeituraOrdemServico, RepositorioEntidadeNomeada<OrdemServico, IdentidadeOrdemServico>;
