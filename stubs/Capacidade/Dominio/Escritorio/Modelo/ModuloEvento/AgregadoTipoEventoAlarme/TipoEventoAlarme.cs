// Stand-in for the domain's type of alarm event.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class TipoEventoAlarme(IdentidadeTipoEventoAlarme identidade, NomeEntidade nome)
{
    public IdentidadeTipoEventoAlarme Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
