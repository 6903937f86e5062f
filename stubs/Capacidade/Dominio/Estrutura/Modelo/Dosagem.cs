// Stand-in for the domain's dosage of a recipe.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record Dosagem(float Valor);
