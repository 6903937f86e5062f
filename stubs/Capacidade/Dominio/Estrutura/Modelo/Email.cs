// Stand-in for the domain's e-mail address.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record Email(string Address);
