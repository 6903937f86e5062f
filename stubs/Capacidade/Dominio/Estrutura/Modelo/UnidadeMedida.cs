// Stand-in for the domain's unit in which an event is measured.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

public enum UnidadeMedida
{
    Unidade,
    Litro
}
