// Stand-in for the domain's product type repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTipoProduto : RepositorioLeituraEntidadeNomeada<TipoProduto, IdentidadeTipoProduto>
{
    Task<bool> Existe(IdentidadeTipoProduto identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTipoProduto : RepositorioLeituraTipoProduto, RepositorioEntidadeNomeada<TipoProduto, IdentidadeTipoProduto>;
