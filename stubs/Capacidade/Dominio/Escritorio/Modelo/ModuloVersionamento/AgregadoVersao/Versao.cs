// Stand-in for the domain's version of the office model's data: a version number and when it was recorded.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;

using System;

public class Versao(Version valor, DateTime ultimaAtualizacao)
{
    public Versao(Version valor) : this(valor, DateTime.UtcNow)
    {
    }

    public Version Valor { get; } = valor;

    public DateTime UltimaAtualizacao { get; } = ultimaAtualizacao;
}
