// Stand-in for the domain's maintenance event of a type, measured in a unit, with a default value or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class EventoManutencao(IdentidadeEventoManutencao identidade, IdentidadeTipoEventoManutencao tipoEventoManutencao, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao)
{
    public IdentidadeEventoManutencao Identidade { get; } = identidade;

    public IdentidadeTipoEventoManutencao TipoEventoManutencao { get; } = tipoEventoManutencao;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeMedida UnidadeMedida { get; } = unidadeMedida;

    public ValorPadrao ValorPadrao { get; } = valorPadrao;
}
