// Stand-in for the domain's type of expense event.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class TipoEventoGasto(IdentidadeTipoEventoGasto identidade, NomeEntidade nome)
{
    public IdentidadeTipoEventoGasto Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
