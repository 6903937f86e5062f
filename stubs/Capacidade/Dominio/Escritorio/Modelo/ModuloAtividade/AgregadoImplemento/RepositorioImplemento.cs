// Stand-in for the domain's implement repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraImplemento : RepositorioLeituraEntidadeNomeada<Implemento, IdentidadeImplemento>
{
    Task<bool> Existe(IdentidadeImplemento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioImplemento : RepositorioLeituraImplemento, RepositorioEntidadeNomeada<Implemento, IdentidadeImplemento>;
