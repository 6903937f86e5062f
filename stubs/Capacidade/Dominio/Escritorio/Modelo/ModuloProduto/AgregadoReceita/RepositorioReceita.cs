// Stand-in for the domain's recipe repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraReceita : RepositorioLeituraEntidadeNomeada<Receita, IdentidadeReceita>
{
    Task<bool> Existe(IdentidadeReceita identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioReceita : RepositorioLeituraReceita, RepositorioEntidadeNomeada<Receita, IdentidadeReceita>;
