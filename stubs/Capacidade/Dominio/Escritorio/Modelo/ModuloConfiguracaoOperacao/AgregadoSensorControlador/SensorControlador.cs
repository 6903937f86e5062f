// Stand-in for the domain's sensor of a controller.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;

public class SensorControlador(IdentidadeSensorControlador identidade, IdentidadeControlador controlador)
{
    public IdentidadeSensorControlador Identidade { get; } = identidade;

    public IdentidadeControlador Controlador { get; } = controlador;
}
