// Stand-in for the domain's record of a vehicle on a work front, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;

public class RegistroFrenteTrabalhoVeiculo(IdentidadeRegistroFrenteTrabalhoVeiculo identidade)
{
    public IdentidadeRegistroFrenteTrabalhoVeiculo Identidade { get; } = identidade;
}
