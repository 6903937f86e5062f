// Stand-in for the domain's applied product section repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraSecaoProdutoAplicacao : RepositorioLeituraEntidadeNomeada<SecaoProdutoAplicacao, IdentidadeSecaoProdutoAplicacao>
{
    Task<bool> Existe(IdentidadeSecaoProdutoAplicacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioSecaoProdutoAplicacao : RepositorioLeituraSecaoProdutoAplicacao, RepositorioEntidadeNomeada<SecaoProdutoAplicacao, IdentidadeSecaoProdutoAplicacao>;
