// Stand-in for the domain's micro-plan repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraMicroPlanejamento : RepositorioLeituraEntidadeNomeada<MicroPlanejamento, IdentidadeMicroPlanejamento>
{
    Task<bool> Existe(IdentidadeMicroPlanejamento identidade, CancellationToken cancellationToken = default);

    Task<bool> NomeCurtoExiste(NomeCurtoEntidade nome, CancellationToken cancellationToken = default);
}

public interface RepositorioMicroPlanejamento : RepositorioLeituraMicroPlanejamento, RepositorioEntidadeNomeada<MicroPlanejamento, IdentidadeMicroPlanejamento>;
