// Stand-in for the domain's applied product repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraProdutoAplicacao : RepositorioLeituraEntidadeNomeada<ProdutoAplicacao, IdentidadeProdutoAplicacao>
{
    Task<bool> Existe(IdentidadeProdutoAplicacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioProdutoAplicacao : RepositorioLeituraProdutoAplicacao, RepositorioEntidadeNomeada<ProdutoAplicacao, IdentidadeProdutoAplicacao>;
