// Stand-in for the domain's activity type repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoAtividade : RepositorioLeituraEntidadeNomeada<TipoAtividade, IdentidadeTipoAtividade>
{
    Task<bool> Existe(IdentidadeTipoAtividade identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoAtividade : RepositorioLeituraTipoAtividade, RepositorioEntidadeNomeada<TipoAtividade, IdentidadeTipoAtividade>;
