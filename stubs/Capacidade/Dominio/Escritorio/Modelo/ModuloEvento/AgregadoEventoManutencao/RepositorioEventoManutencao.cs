// Stand-in for the domain's maintenance event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraEventoManutencao : RepositorioLeituraEntidadeNomeada<EventoManutencao, IdentidadeEventoManutencao>
{
    Task<bool> Existe(IdentidadeEventoManutencao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioEventoManutencao : RepositorioLeituraEventoManutencao, RepositorioEntidadeNomeada<EventoManutencao, IdentidadeEventoManutencao>;
