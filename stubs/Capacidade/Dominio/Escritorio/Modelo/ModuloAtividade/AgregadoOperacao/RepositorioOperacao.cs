// Stand-in for the domain's operation repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraOperacao : RepositorioLeituraEntidadeNomeada<Operacao, IdentidadeOperacao>
{
    Task<bool> Existe(IdentidadeOperacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioOperacao : RepositorioLeituraOperacao, RepositorioEntidadeNomeada<Operacao, IdentidadeOperacao>;
