// Stand-in for the domain's recipe and its items.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;

using System.Collections.Generic;
using System.Linq;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Dominio.Modelo;

public class Receita(IdentidadeReceita identidade, NomeEntidade nome, IEnumerable<ItemReceita> itens)
{
    public IdentidadeReceita Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IEnumerable<ItemReceita> Items { get; private set; } = itens.ToArray();

    public void AlterarItems(IEnumerable<ItemReceita> itens) => this.Items = itens.ToArray();
}

public sealed record ItemReceita(IdentidadeProduto Produto, Porcentagem Concentracao);
