/*
 * Contract for an association row linking a monitored identity to a person.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;

public interface ModeloAssociacaoResponsavel
{
    int Monitorado { get; }
    int Pessoa { get; }
}
