// Stand-in for the domain's plan.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public class Planejamento(IdentidadePlanejamento identidade, NomeEntidade nome) : EntidadeComResponsaveis
{
    public IdentidadePlanejamento Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
