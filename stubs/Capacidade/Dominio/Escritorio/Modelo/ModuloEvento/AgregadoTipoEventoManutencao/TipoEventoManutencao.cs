// Stand-in for the domain's type of maintenance event.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class TipoEventoManutencao(IdentidadeTipoEventoManutencao identidade, NomeEntidade nome)
{
    public IdentidadeTipoEventoManutencao Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
