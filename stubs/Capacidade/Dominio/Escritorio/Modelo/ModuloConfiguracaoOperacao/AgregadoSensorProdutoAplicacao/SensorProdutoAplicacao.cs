// Stand-in for the domain's sensor of an applied product.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;

public class SensorProdutoAplicacao(IdentidadeSensorProdutoAplicacao identidade, IdentidadeProdutoAplicacao produtoAplicacao)
{
    public IdentidadeSensorProdutoAplicacao Identidade { get; } = identidade;

    public IdentidadeProdutoAplicacao ProdutoAplicacao { get; } = produtoAplicacao;
}
