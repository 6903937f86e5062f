// Stand-in for the domain's device repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraDispositivo : RepositorioLeituraEntidadeNomeada<Dispositivo, IdentidadeDispositivo>
{
    Task<bool> Existe(IdentidadeDispositivo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioDispositivo : RepositorioLeituraDispositivo, RepositorioEntidadeNomeada<Dispositivo, IdentidadeDispositivo>;
