// Stand-in for the domain's type of expense event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoEventoGasto : RepositorioLeituraEntidadeNomeada<TipoEventoGasto, IdentidadeTipoEventoGasto>
{
    Task<bool> Existe(IdentidadeTipoEventoGasto identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoEventoGasto : RepositorioLeituraTipoEventoGasto, RepositorioEntidadeNomeada<TipoEventoGasto, IdentidadeTipoEventoGasto>;
