// Stand-in for the domain's block repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraBloco : RepositorioLeituraEntidadeNomeada<Bloco, IdentidadeBloco>
{
    Task<bool> Existe(IdentidadeBloco identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioBloco : RepositorioLeituraBloco, RepositorioEntidadeNomeada<Bloco, IdentidadeBloco>;
