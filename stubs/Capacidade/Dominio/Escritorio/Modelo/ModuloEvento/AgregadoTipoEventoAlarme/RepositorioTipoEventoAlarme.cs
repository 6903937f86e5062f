// Stand-in for the domain's type of alarm event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoEventoAlarme : RepositorioLeituraEntidadeNomeada<TipoEventoAlarme, IdentidadeTipoEventoAlarme>
{
    Task<bool> Existe(IdentidadeTipoEventoAlarme identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoEventoAlarme : RepositorioLeituraTipoEventoAlarme, RepositorioEntidadeNomeada<TipoEventoAlarme, IdentidadeTipoEventoAlarme>;
