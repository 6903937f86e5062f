// Stand-in for the domain's sensor event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEventoSensor : RepositorioLeituraEntidadeNomeada<EventoSensor, IdentidadeEventoSensor>
{
    Task<bool> Existe(IdentidadeEventoSensor identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEventoSensor : RepositorioLeituraEventoSensor, RepositorioEntidadeNomeada<EventoSensor, IdentidadeEventoSensor>;
