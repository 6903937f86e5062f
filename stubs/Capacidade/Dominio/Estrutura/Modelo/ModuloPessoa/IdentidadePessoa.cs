// Stand-in for the domain's person identity (value equality: the responsible-people diff compares them).
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;

public sealed record IdentidadePessoa(int Valor);
