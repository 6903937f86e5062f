// Stand-in for the domain's identities of the checklist module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;

public sealed record IdentidadeChecklistImplemento(int Valor);

public sealed record IdentidadeChecklistVeiculo(int Valor);

public sealed record IdentidadeItemChecklistImplemento(int Valor);

public sealed record IdentidadeItemChecklistVeiculo(int Valor);
