// Stand-in for the domain's expense event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEventoGasto : RepositorioLeituraEntidadeNomeada<EventoGasto, IdentidadeEventoGasto>
{
    Task<bool> Existe(IdentidadeEventoGasto identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEventoGasto : RepositorioLeituraEventoGasto, RepositorioEntidadeNomeada<EventoGasto, IdentidadeEventoGasto>;
