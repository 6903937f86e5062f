// Stand-in for the domain's farm repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFazenda : RepositorioLeituraEntidadeNomeada<Fazenda, IdentidadeFazenda>
{
    Task<bool> Existe(IdentidadeFazenda identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFazenda : RepositorioLeituraFazenda, RepositorioEntidadeNomeada<Fazenda, IdentidadeFazenda>;
