// Stand-in for the domain's product type.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public class TipoProduto(IdentidadeTipoProduto identidade, NomeEntidade nome)
{
    public IdentidadeTipoProduto Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
