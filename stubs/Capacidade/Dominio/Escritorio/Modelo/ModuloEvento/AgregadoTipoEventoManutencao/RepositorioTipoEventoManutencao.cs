// Stand-in for the domain's type of maintenance event repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoEventoManutencao : RepositorioLeituraEntidadeNomeada<TipoEventoManutencao, IdentidadeTipoEventoManutencao>
{
    Task<bool> Existe(IdentidadeTipoEventoManutencao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoEventoManutencao : RepositorioLeituraTipoEventoManutencao, RepositorioEntidadeNomeada<TipoEventoManutencao, IdentidadeTipoEventoManutencao>;
