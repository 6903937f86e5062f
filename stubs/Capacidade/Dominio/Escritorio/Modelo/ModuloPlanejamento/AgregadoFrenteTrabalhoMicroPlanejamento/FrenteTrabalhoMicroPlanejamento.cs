// Stand-in for the domain's link of a work front to a micro-plan, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

public class FrenteTrabalhoMicroPlanejamento(IdentidadeFrenteTrabalhoMicroPlanejamento identidade)
{
    public IdentidadeFrenteTrabalhoMicroPlanejamento Identidade { get; } = identidade;
}
