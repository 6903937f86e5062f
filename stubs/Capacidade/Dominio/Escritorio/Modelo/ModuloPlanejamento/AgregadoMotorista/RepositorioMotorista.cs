// Stand-in for the domain's driver repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraMotorista : RepositorioLeituraEntidade<Motorista, IdentidadeMotorista>
{
    Task<bool> Existe(IdentidadeMotorista identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioMotorista : RepositorioLeituraMotorista, RepositorioEntidade<Motorista, IdentidadeMotorista>;
