// Stand-in for the domain's link of a fleet to an activity, known by its identity alone.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;

public class FrotaAtividade(IdentidadeFrotaAtividade identidade)
{
    public IdentidadeFrotaAtividade Identidade { get; } = identidade;
}
