/*
 * Declares an empty class with default internal access and no members.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    class SensorProdutoAplicativo
    {
    }
}
