// Stand-in for the domain's type of occupation event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoEventoOcupacao : RepositorioLeituraEntidadeNomeada<TipoEventoOcupacao, IdentidadeTipoEventoOcupacao>
{
    Task<bool> Existe(IdentidadeTipoEventoOcupacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoEventoOcupacao : RepositorioLeituraTipoEventoOcupacao, RepositorioEntidadeNomeada<TipoEventoOcupacao, IdentidadeTipoEventoOcupacao>;
