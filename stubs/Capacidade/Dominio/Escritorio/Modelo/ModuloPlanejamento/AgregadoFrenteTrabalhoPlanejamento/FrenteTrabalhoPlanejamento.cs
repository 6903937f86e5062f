// Stand-in for the domain's link of a work front to a plan, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

public class FrenteTrabalhoPlanejamento(IdentidadeFrenteTrabalhoPlanejamento identidade)
{
    public IdentidadeFrenteTrabalhoPlanejamento Identidade { get; } = identidade;
}
