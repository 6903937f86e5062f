// Stand-in for the domain's implement limits per operation repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplementoOperacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraImplementoOperacao : RepositorioLeituraEntidade<ImplementoOperacao, IdentidadeImplementoOperacao>
{
    Task<bool> Existe(IdentidadeImplementoOperacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioImplementoOperacao : RepositorioLeituraImplementoOperacao, RepositorioEntidade<ImplementoOperacao, IdentidadeImplementoOperacao>;
