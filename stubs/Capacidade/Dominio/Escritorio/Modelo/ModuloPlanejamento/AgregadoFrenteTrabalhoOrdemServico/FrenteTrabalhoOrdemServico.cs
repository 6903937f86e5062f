// Stand-in for the domain's link of a work front to a service order, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

public class FrenteTrabalhoOrdemServico(IdentidadeFrenteTrabalhoOrdemServico identidade)
{
    public IdentidadeFrenteTrabalhoOrdemServico Identidade { get; } = identidade;
}
