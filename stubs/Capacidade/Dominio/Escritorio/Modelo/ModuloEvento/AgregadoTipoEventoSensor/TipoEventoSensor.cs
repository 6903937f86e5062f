// Stand-in for the domain's type of sensor event.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class TipoEventoSensor(IdentidadeTipoEventoSensor identidade, NomeEntidade nome)
{
    public IdentidadeTipoEventoSensor Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
