// Stand-in for the domain's site boundary, kept as the bytes it was given.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;

using System.Collections.Generic;

public sealed class Geometria(byte[] valor)
{
    public IReadOnlyList<byte> Valor { get; } = valor;
}
