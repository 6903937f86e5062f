// Stand-in for the domain's vehicle with its optional measures and telemetry settings.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoVeiculo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Power;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

public class Veiculo(IdentidadeVeiculo identidade, NomeEntidade nome, IdentidadeEmpresa empresa, IdentidadeFrota frota,
    IdentidadeFrenteTrabalho frenteTrabalho, Horsepower? potencia, MarcaMaquina marca, ModeloMaquina modelo, Metre? largura,
    Second? intervaloEnvioTelemetria, Second? intervaloRegistroTelemetria, Second? tempoEntrarParada, Second? tempoSairParada,
    KilometrePerHour? velocidadeMinimaParaEntrarParada)
{
    public IdentidadeVeiculo Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public IdentidadeFrota Frota { get; } = frota;

    public IdentidadeFrenteTrabalho FrenteTrabalho { get; } = frenteTrabalho;

    public Horsepower? Potencia { get; } = potencia;

    public MarcaMaquina Marca { get; } = marca;

    public ModeloMaquina Modelo { get; } = modelo;

    public Metre? Largura { get; } = largura;

    public Second? IntervaloEnvioTelemetria { get; } = intervaloEnvioTelemetria;

    public Second? IntervaloRegistroTelemetria { get; } = intervaloRegistroTelemetria;

    public Second? TempoEntrarParada { get; } = tempoEntrarParada;

    public Second? TempoSairParada { get; } = tempoSairParada;

    public KilometrePerHour? VelocidadeMinimaParaEntrarParada { get; } = velocidadeMinimaParaEntrarParada;
}
