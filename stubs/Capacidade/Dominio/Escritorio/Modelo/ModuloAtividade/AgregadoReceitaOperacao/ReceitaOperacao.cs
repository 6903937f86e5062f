// Stand-in for the domain's link of a recipe to an operation, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;

public class ReceitaOperacao(IdentidadeReceitaOperacao identidade)
{
    public IdentidadeReceitaOperacao Identidade { get; } = identidade;
}
