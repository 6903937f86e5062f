// Stand-in for the domain's percentage value.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record Porcentagem(float Valor)
{
    public static Porcentagem Cem { get; } = new(100f);
}
