// Stand-in for the domain's number of a controller in a configuration.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public sealed record NumeroControladorConfiguracao(short Valor);
