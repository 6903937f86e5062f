// Stand-in for the domain's sensor of an operation set-up.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;

public class SensorConfiguracaoOperacao(IdentidadeSensorConfiguracaoOperacao identidade, IdentidadeConfiguracaoOperacao configuracaoOperacao)
{
    public IdentidadeSensorConfiguracaoOperacao Identidade { get; } = identidade;

    public IdentidadeConfiguracaoOperacao ConfiguracaoOperacao { get; } = configuracaoOperacao;
}
