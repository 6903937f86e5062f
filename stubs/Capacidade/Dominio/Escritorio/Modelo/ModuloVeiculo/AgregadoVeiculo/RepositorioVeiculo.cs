// Stand-in for the domain's vehicle repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraVeiculo : RepositorioLeituraEntidadeNomeada<Veiculo, IdentidadeVeiculo>
{
    Task<bool> Existe(IdentidadeVeiculo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioVeiculo : RepositorioLeituraVeiculo, RepositorioEntidadeNomeada<Veiculo, IdentidadeVeiculo>;
