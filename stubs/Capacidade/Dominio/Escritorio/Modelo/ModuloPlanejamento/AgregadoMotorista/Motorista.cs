// Stand-in for the domain's driver: a person at a vehicle since a date.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

public class Motorista(IdentidadeMotorista identidade, DateTime dataCriacao)
{
    public IdentidadeMotorista Identidade { get; } = identidade;

    public DateTime DataCriacao { get; } = dataCriacao;
}
