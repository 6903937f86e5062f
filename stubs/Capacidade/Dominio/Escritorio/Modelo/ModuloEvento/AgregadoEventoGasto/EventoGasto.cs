// Stand-in for the domain's expense event of a type, measured in a unit, with a default value or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class EventoGasto(IdentidadeEventoGasto identidade, IdentidadeTipoEventoGasto tipoEventoGasto, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao)
{
    public IdentidadeEventoGasto Identidade { get; } = identidade;

    public IdentidadeTipoEventoGasto TipoEventoGasto { get; } = tipoEventoGasto;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeMedida UnidadeMedida { get; } = unidadeMedida;

    public ValorPadrao ValorPadrao { get; } = valorPadrao;
}
