// Stand-in for the domain's product category.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public class CategoriaProduto(IdentidadeCategoriaProduto identidade, NomeEntidade nome)
{
    public IdentidadeCategoriaProduto Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
