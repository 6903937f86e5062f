// Stand-in for the domain's type of occupation event.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;

public class TipoEventoOcupacao(IdentidadeTipoEventoOcupacao identidade, NomeEntidade nome, ClassificacaoOcupacao classificacao)
{
    public IdentidadeTipoEventoOcupacao Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public ClassificacaoOcupacao Classificacao { get; } = classificacao;
}
