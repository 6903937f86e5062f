// Stand-in for the domain's machine brand and model names.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;

public sealed record MarcaMaquina(string Valor);

public sealed record ModeloMaquina(string Valor);
