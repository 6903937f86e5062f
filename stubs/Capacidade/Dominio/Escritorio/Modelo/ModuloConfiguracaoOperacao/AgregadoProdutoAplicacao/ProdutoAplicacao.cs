// Stand-in for the domain's product applied in an operation set-up.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public class ProdutoAplicacao(IdentidadeProdutoAplicacao identidade, IdentidadeConfiguracaoOperacao configuracao, NomeEntidade nome)
{
    public IdentidadeProdutoAplicacao Identidade { get; } = identidade;

    public IdentidadeConfiguracaoOperacao Configuracao { get; } = configuracao;

    public NomeEntidade Nome { get; } = nome;
}
