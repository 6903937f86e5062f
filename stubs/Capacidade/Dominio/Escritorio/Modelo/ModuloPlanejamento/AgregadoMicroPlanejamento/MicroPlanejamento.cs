// Stand-in for the domain's micro-plan of a plan, with a short name or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public class MicroPlanejamento(IdentidadeMicroPlanejamento identidade, IdentidadePlanejamento identidadePlanejamento, NomeEntidade nome,
    NomeCurtoEntidade nomeCurto) : EntidadeComResponsaveis
{
    public IdentidadeMicroPlanejamento Identidade { get; } = identidade;

    public IdentidadePlanejamento Planejamento { get; } = identidadePlanejamento;

    public NomeEntidade Nome { get; } = nome;

    public NomeCurtoEntidade NomeCurto { get; } = nomeCurto;
}
