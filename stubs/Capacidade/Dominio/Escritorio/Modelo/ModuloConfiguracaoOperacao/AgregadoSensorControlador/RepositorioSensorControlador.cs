// Stand-in for the domain's controller sensor repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraSensorControlador : RepositorioLeituraEntidade<SensorControlador, IdentidadeSensorControlador>
{
    Task<bool> Existe(IdentidadeSensorControlador identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioSensorControlador : RepositorioLeituraSensorControlador, RepositorioEntidade<SensorControlador, IdentidadeSensorControlador>
{
    Task<IdentidadeSensorControlador> CriarNovaIdentidade(CancellationToken cancellationToken = default);
}
