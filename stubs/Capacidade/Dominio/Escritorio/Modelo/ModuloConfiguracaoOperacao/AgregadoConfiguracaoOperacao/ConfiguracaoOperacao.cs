// Stand-in for the domain's set-up of an operation.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public class ConfiguracaoOperacao(IdentidadeConfiguracaoOperacao identidade, IdentidadeOperacao operacao, NomeEntidade nome)
{
    public IdentidadeConfiguracaoOperacao Identidade { get; } = identidade;

    public IdentidadeOperacao Operacao { get; } = operacao;

    public NomeEntidade Nome { get; } = nome;
}
