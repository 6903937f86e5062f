// Stand-in for the domain's implement type limits per activity repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoImplementoAtividade : RepositorioLeituraEntidade<TipoImplementoAtividade, IdentidadeTipoImplementoAtividade>
{
    Task<bool> Existe(IdentidadeTipoImplementoAtividade identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoImplementoAtividade : RepositorioLeituraTipoImplementoAtividade, RepositorioEntidade<TipoImplementoAtividade, IdentidadeTipoImplementoAtividade>;
