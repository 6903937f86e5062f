// Stand-in for the domain's identities of the operation set-up module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;

public sealed record IdentidadeConfiguracaoOperacao(int Valor);

public sealed record IdentidadeProdutoAplicacao(int Valor);

public sealed record IdentidadeSecaoProdutoAplicacao(int Valor);

public sealed record IdentidadeControlador(int Valor);

public sealed record IdentidadeSensorConfiguracaoOperacao(int Valor);

public sealed record IdentidadeSensorProdutoAplicacao(int Valor);

public sealed record IdentidadeSensorSecaoProdutoAplicacao(int Valor);

public sealed record IdentidadeSensorControlador(int Valor);
