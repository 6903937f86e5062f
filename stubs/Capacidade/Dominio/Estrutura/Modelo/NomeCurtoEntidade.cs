// Stand-in for the domain's short name of an entity.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record NomeCurtoEntidade(string Valor);
