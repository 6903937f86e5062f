// Stand-in for the domain's product category repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraCategoriaProduto : RepositorioLeituraEntidadeNomeada<CategoriaProduto, IdentidadeCategoriaProduto>
{
    Task<bool> Existe(IdentidadeCategoriaProduto identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioCategoriaProduto : RepositorioLeituraCategoriaProduto, RepositorioEntidadeNomeada<CategoriaProduto, IdentidadeCategoriaProduto>;
