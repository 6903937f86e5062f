// Stand-in for the domain's fleet repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrota : RepositorioLeituraEntidadeNomeada<Frota, IdentidadeFrota>
{
    Task<bool> Existe(IdentidadeFrota identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrota : RepositorioLeituraFrota, RepositorioEntidadeNomeada<Frota, IdentidadeFrota>;
