// Stand-in for the domain's occupation event of a type, measured in a unit.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class EventoOcupacao(IdentidadeEventoOcupacao identidade, IdentidadeTipoEventoOcupacao tipoEventoOcupacao, NomeEntidade nome, UnidadeMedida unidadeMedida)
{
    public IdentidadeEventoOcupacao Identidade { get; } = identidade;

    public IdentidadeTipoEventoOcupacao TipoEventoOcupacao { get; } = tipoEventoOcupacao;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeMedida UnidadeMedida { get; } = unidadeMedida;
}
