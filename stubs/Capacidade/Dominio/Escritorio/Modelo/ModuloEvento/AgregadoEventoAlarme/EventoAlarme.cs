// Stand-in for the domain's alarm event of a type, measured in a unit, with a default value or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class EventoAlarme(IdentidadeEventoAlarme identidade, IdentidadeTipoEventoAlarme tipoEventoAlarme, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao)
{
    public IdentidadeEventoAlarme Identidade { get; } = identidade;

    public IdentidadeTipoEventoAlarme TipoEventoAlarme { get; } = tipoEventoAlarme;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeMedida UnidadeMedida { get; } = unidadeMedida;

    public ValorPadrao ValorPadrao { get; } = valorPadrao;
}
