// Stand-in for the domain's plan repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraPlanejamento : RepositorioLeituraEntidadeNomeada<Planejamento, IdentidadePlanejamento>
{
    Task<bool> Existe(IdentidadePlanejamento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioPlanejamento : RepositorioLeituraPlanejamento, RepositorioEntidadeNomeada<Planejamento, IdentidadePlanejamento>;
