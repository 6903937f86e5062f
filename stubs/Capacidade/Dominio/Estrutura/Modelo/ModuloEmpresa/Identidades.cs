// Stand-in for the domain's identities of the company module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;

public sealed record IdentidadeEmpresa(int Valor);

public sealed record IdentidadeFrenteTrabalho(int Valor);

public sealed record IdentidadeTurno(int Valor);
