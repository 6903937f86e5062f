// Stand-in for the domain's job title's identity and repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Dominio.Modelo;

public sealed record IdentidadeCargo(int Valor);

public interface RepositorioLeituraCargo : RepositorioLeituraEntidadeNomeada<Cargo, IdentidadeCargo>
{
    Task<bool> Existe(IdentidadeCargo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioCargo : RepositorioLeituraCargo, RepositorioEntidadeNomeada<Cargo, IdentidadeCargo>;
