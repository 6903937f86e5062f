// Stand-in for the domain's sensor event of a type, measured in a unit, with a default value or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class EventoSensor(IdentidadeEventoSensor identidade, IdentidadeTipoEventoSensor tipoEventoSensor, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao)
{
    public IdentidadeEventoSensor Identidade { get; } = identidade;

    public IdentidadeTipoEventoSensor TipoEventoSensor { get; } = tipoEventoSensor;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeMedida UnidadeMedida { get; } = unidadeMedida;

    public ValorPadrao ValorPadrao { get; } = valorPadrao;
}
