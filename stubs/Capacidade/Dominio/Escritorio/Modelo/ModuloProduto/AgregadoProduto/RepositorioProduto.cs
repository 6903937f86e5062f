// Stand-in for the domain's product repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraProduto : RepositorioLeituraEntidadeNomeada<Produto, IdentidadeProduto>
{
    Task<bool> Existe(IdentidadeProduto identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioProduto : RepositorioLeituraProduto, RepositorioEntidadeNomeada<Produto, IdentidadeProduto>;
