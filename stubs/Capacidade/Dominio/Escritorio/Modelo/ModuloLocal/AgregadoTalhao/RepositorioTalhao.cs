// Stand-in for the domain's plot repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTalhao : RepositorioLeituraEntidadeNomeada<Talhao, IdentidadeTalhao>
{
    Task<bool> Existe(IdentidadeTalhao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTalhao : RepositorioLeituraTalhao, RepositorioEntidadeNomeada<Talhao, IdentidadeTalhao>;
