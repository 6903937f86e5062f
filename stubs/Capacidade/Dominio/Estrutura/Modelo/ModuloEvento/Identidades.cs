// Stand-in for the domain's identities of the event module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;

public sealed record IdentidadeTipoEventoAlarme(int Valor);

public sealed record IdentidadeTipoEventoGasto(int Valor);

public sealed record IdentidadeTipoEventoManutencao(int Valor);

public sealed record IdentidadeTipoEventoOcupacao(int Valor);

public sealed record IdentidadeTipoEventoSensor(int Valor);

public sealed record IdentidadeEventoAlarme(int Valor);

public sealed record IdentidadeEventoGasto(int Valor);

public sealed record IdentidadeEventoManutencao(int Valor);

public sealed record IdentidadeEventoOcupacao(int Valor);

public sealed record IdentidadeEventoSensor(int Valor);
