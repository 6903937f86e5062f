// Stand-in for the domain's mission repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraMissao : RepositorioLeituraEntidadeNomeada<Missao, IdentidadeMissao>
{
    Task<bool> Existe(IdentidadeMissao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioMissao : RepositorioLeituraMissao, RepositorioEntidade<Missao, IdentidadeMissao>;
