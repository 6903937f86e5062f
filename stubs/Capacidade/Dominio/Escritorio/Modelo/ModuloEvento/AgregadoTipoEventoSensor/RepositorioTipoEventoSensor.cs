// Stand-in for the domain's type of sensor event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoEventoSensor : RepositorioLeituraEntidadeNomeada<TipoEventoSensor, IdentidadeTipoEventoSensor>
{
    Task<bool> Existe(IdentidadeTipoEventoSensor identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoEventoSensor : RepositorioLeituraTipoEventoSensor, RepositorioEntidadeNomeada<TipoEventoSensor, IdentidadeTipoEventoSensor>;
