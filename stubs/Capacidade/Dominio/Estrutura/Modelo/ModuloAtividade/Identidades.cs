// Stand-in for the domain's identities of the activity module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;

public sealed record IdentidadeAplicativo(int Valor);

public sealed record IdentidadeAtividade(int Valor);

public sealed record IdentidadeImplemento(int Valor);

public sealed record IdentidadeOperacao(int Valor);

public sealed record IdentidadeTipoAtividade(int Valor);

public sealed record IdentidadeTipoImplemento(int Valor);

public sealed record IdentidadeTipoImplementoAtividade(IdentidadeTipoImplemento TipoImplemento, IdentidadeAtividade Atividade);

public sealed record IdentidadeImplementoOperacao(IdentidadeImplemento Implemento, IdentidadeOperacao Operacao);

public sealed record IdentidadeReceitaOperacao(IdentidadeReceita Receita, IdentidadeOperacao Operacao);

public sealed record IdentidadeFrotaAtividade(IdentidadeFrota Frota, IdentidadeAtividade Atividade);
