// Stand-in for the domain's operation of an activity, and the risk it carries with how to prevent it.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public class Operacao(IdentidadeOperacao identidade, IdentidadeAtividade identidadeAtividade, NomeEntidade nome, PrevencaoDeRisco recomendacao)
    : EntidadeComResponsaveis
{
    public IdentidadeOperacao Identidade { get; } = identidade;

    public IdentidadeAtividade Atividade { get; } = identidadeAtividade;

    public NomeEntidade Nome { get; } = nome;

    public PrevencaoDeRisco Recomendacao { get; } = recomendacao;
}

public sealed record PrevencaoDeRisco(string DescricaoRisco, string InstrucoesPrevencao)
{
    /// <summary>
    /// Neither a risk nor a prevention is no recommendation at all.
    /// </summary>
    public static PrevencaoDeRisco Construir(string descricaoRisco, string instrucoesPrevencao) =>
        descricaoRisco == null && instrucoesPrevencao == null ? null : new PrevencaoDeRisco(descricaoRisco, instrucoesPrevencao);
}
