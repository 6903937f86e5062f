// Stand-in for the domain's shift repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraTurno : RepositorioLeituraEntidadeNomeada<Turno, IdentidadeTurno>
{
    Task<bool> Existe(IdentidadeTurno identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioTurno : RepositorioLeituraTurno, RepositorioEntidadeNomeada<Turno, IdentidadeTurno>;
