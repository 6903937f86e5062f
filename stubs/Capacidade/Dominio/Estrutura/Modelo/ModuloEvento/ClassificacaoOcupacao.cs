// Stand-in for the domain's classification of an occupation event type.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;

public enum ClassificacaoOcupacao
{
    Produtiva,
    Improdutiva
}
