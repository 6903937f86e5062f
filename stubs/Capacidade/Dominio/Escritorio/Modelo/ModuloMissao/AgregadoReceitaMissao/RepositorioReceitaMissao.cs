// Stand-in for the domain's mission recipe repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraReceitaMissao : RepositorioLeituraEntidade<ReceitaMissao, IdentidadeReceitaMissao>
{
    Task<bool> Existe(IdentidadeReceitaMissao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioReceitaMissao : RepositorioLeituraReceitaMissao, RepositorioEntidade<ReceitaMissao, IdentidadeReceitaMissao>;
