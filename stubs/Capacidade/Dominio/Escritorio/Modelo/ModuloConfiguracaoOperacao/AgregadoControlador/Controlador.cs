// Stand-in for the domain's controller of an applied product section, with its number.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public class Controlador(IdentidadeControlador identidade, IdentidadeSecaoProdutoAplicacao secaoProdutoAplicacao, NumeroControladorConfiguracao numeroControlador, NomeEntidade nome)
{
    public IdentidadeControlador Identidade { get; } = identidade;

    public IdentidadeSecaoProdutoAplicacao SecaoProdutoAplicacao { get; } = secaoProdutoAplicacao;

    public NumeroControladorConfiguracao NumeroControlador { get; } = numeroControlador;

    public NomeEntidade Nome { get; } = nome;
}
