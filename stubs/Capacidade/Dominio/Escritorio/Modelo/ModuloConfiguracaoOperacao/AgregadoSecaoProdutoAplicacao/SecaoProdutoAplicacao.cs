// Stand-in for the domain's section of an applied product, with its displacements and width.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public class SecaoProdutoAplicacao(IdentidadeSecaoProdutoAplicacao identidade, IdentidadeProdutoAplicacao produtoAplicacao, NomeEntidade nome, float deslocamentoX, float deslocamentoY, float largura)
{
    public IdentidadeSecaoProdutoAplicacao Identidade { get; } = identidade;

    public IdentidadeProdutoAplicacao ProdutoAplicacao { get; } = produtoAplicacao;

    public NomeEntidade Nome { get; } = nome;

    public float DeslocamentoX { get; } = deslocamentoX;

    public float DeslocamentoY { get; } = deslocamentoY;

    public float Largura { get; } = largura;
}
