// Stand-in for the domain's occupation event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEventoOcupacao : RepositorioLeituraEntidadeNomeada<EventoOcupacao, IdentidadeEventoOcupacao>
{
    Task<bool> Existe(IdentidadeEventoOcupacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEventoOcupacao : RepositorioLeituraEventoOcupacao, RepositorioEntidadeNomeada<EventoOcupacao, IdentidadeEventoOcupacao>;
