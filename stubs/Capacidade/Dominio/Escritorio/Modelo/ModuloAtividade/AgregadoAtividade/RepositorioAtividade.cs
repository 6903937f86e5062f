// Stand-in for the domain's activity repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraAtividade : RepositorioLeituraEntidadeNomeada<Atividade, IdentidadeAtividade>
{
    Task<bool> Existe(IdentidadeAtividade identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioAtividade : RepositorioLeituraAtividade, RepositorioEntidadeNomeada<Atividade, IdentidadeAtividade>;
