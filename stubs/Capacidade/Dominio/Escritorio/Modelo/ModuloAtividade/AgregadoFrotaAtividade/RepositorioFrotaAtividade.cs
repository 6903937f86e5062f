// Stand-in for the domain's fleet-activity link repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrotaAtividade : RepositorioLeituraEntidade<FrotaAtividade, IdentidadeFrotaAtividade>
{
    Task<bool> Existe(IdentidadeFrotaAtividade identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrotaAtividade : RepositorioLeituraFrotaAtividade, RepositorioEntidade<FrotaAtividade, IdentidadeFrotaAtividade>;
