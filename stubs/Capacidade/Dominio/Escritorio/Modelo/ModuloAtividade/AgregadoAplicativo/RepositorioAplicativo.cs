// Stand-in for the domain's app repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraAplicativo : RepositorioLeituraEntidadeNomeada<Aplicativo, IdentidadeAplicativo>
{
    Task<bool> Existe(IdentidadeAplicativo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioAplicativo : RepositorioLeituraAplicativo, RepositorioEntidadeNomeada<Aplicativo, IdentidadeAplicativo>;
