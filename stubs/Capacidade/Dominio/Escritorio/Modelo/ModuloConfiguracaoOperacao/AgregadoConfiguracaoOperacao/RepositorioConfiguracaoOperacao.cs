// Stand-in for the domain's operation set-up repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraConfiguracaoOperacao : RepositorioLeituraEntidadeNomeada<ConfiguracaoOperacao, IdentidadeConfiguracaoOperacao>
{
    Task<bool> Existe(IdentidadeConfiguracaoOperacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioConfiguracaoOperacao : RepositorioLeituraConfiguracaoOperacao, RepositorioEntidadeNomeada<ConfiguracaoOperacao, IdentidadeConfiguracaoOperacao>;
