// Stand-in for the domain's activity type.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public class TipoAtividade(IdentidadeTipoAtividade identidade, NomeEntidade nome)
{
    public IdentidadeTipoAtividade Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
