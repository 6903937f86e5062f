// Stand-in for the domain's sensor of an applied product section.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;

public class SensorSecaoProdutoAplicacao(IdentidadeSensorSecaoProdutoAplicacao identidade, IdentidadeSecaoProdutoAplicacao secaoProdutoAplicacao)
{
    public IdentidadeSensorSecaoProdutoAplicacao Identidade { get; } = identidade;

    public IdentidadeSecaoProdutoAplicacao SecaoProdutoAplicacao { get; } = secaoProdutoAplicacao;
}
