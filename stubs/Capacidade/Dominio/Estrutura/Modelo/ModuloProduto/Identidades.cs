// Stand-in for the domain's identities of the product module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;

public sealed record IdentidadeCategoriaProduto(int Valor);

public sealed record IdentidadeProduto(int Valor);

public sealed record IdentidadeReceita(int Valor);

public sealed record IdentidadeTipoProduto(int Valor);
