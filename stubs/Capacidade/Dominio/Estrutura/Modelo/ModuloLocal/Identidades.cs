// Stand-in for the domain's identities of the site module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;

public sealed record IdentidadeFazenda(int Valor);

public sealed record IdentidadeBloco(int Valor);

public sealed record IdentidadeTalhao(int Valor);
