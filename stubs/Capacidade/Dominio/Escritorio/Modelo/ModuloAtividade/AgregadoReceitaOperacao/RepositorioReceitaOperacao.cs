// Stand-in for the domain's recipe-operation link repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraReceitaOperacao : RepositorioLeituraEntidade<ReceitaOperacao, IdentidadeReceitaOperacao>
{
    Task<bool> Existe(IdentidadeReceitaOperacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioReceitaOperacao : RepositorioLeituraReceitaOperacao, RepositorioEntidade<ReceitaOperacao, IdentidadeReceitaOperacao>;
