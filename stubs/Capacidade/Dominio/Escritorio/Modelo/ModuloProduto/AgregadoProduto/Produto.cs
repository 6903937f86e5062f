// Stand-in for the domain's product, its unit and a quantity of it.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public class Produto(IdentidadeProduto identidade, IdentidadeTipoProduto tipoProduto, NomeEntidade nome, UnidadeProduto unidade)
{
    public IdentidadeProduto Identidade { get; } = identidade;

    public IdentidadeTipoProduto TipoProduto { get; } = tipoProduto;

    public NomeEntidade Nome { get; } = nome;

    public UnidadeProduto Unidade { get; } = unidade;
}

public sealed record UnidadeProduto(string Valor);

public sealed record QuantidadeProduto(float Valor);
