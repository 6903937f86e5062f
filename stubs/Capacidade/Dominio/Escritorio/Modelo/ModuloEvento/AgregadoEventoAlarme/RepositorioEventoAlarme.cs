// Stand-in for the domain's alarm event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEventoAlarme : RepositorioLeituraEntidadeNomeada<EventoAlarme, IdentidadeEventoAlarme>
{
    Task<bool> Existe(IdentidadeEventoAlarme identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEventoAlarme : RepositorioLeituraEventoAlarme, RepositorioEntidadeNomeada<EventoAlarme, IdentidadeEventoAlarme>;
