// Stand-in for the domain's implement type repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoImplemento : RepositorioLeituraEntidadeNomeada<TipoImplemento, IdentidadeTipoImplemento>
{
    Task<bool> Existe(IdentidadeTipoImplemento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoImplemento : RepositorioLeituraTipoImplemento, RepositorioEntidadeNomeada<TipoImplemento, IdentidadeTipoImplemento>;
