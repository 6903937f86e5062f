// Stand-in for the domain's entity name.
namespace Solribex.Dominio.Modelo;

public sealed record NomeEntidade(string Valor);
