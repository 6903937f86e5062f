// Stand-in for the domain's identities of the vehicle module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;

public sealed record IdentidadeDispositivo(int Valor);

public sealed record IdentidadeFrota(int Valor);

public sealed record IdentidadeVeiculo(int Valor);

/// <summary>
/// A vehicle's record on a work front is known by its date, the work front and the vehicle.
/// </summary>
public sealed record IdentidadeRegistroFrenteTrabalhoVeiculo(DateTime Data, IdentidadeFrenteTrabalho FrenteTrabalho, IdentidadeVeiculo Veiculo);
