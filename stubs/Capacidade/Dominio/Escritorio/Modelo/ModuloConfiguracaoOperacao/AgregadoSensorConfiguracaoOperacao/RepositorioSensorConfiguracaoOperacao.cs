// Stand-in for the domain's operation set-up sensor repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraSensorConfiguracaoOperacao : RepositorioLeituraEntidade<SensorConfiguracaoOperacao, IdentidadeSensorConfiguracaoOperacao>
{
    Task<bool> Existe(IdentidadeSensorConfiguracaoOperacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioSensorConfiguracaoOperacao : RepositorioLeituraSensorConfiguracaoOperacao, RepositorioEntidade<SensorConfiguracaoOperacao, IdentidadeSensorConfiguracaoOperacao>
{
    Task<IdentidadeSensorConfiguracaoOperacao> CriarNovaIdentidade(CancellationToken cancellationToken = default);
}
