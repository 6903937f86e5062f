// Stand-in for the domain's default value of an event.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record ValorPadrao(float Valor);
