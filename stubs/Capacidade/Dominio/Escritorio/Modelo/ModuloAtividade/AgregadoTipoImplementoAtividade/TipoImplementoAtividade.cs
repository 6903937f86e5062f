// Stand-in for the domain's an implement type's limits in an activity: engine speeds and travel speeds, in transfer and at work, each optional, and a recommendation.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Mathematics.Model.Dimensions.Speed;

public class TipoImplementoAtividade(IdentidadeTipoImplementoAtividade identidade, float? rpmMinimoTranslado, float? rpmMaximoTranslado,
    KilometrePerHour? velocidadeMinimaTranslado, KilometrePerHour? velocidadeMaximaTranslado, float? rpmMinimoTrabalho, float? rpmMaximoTrabalho,
    KilometrePerHour? velocidadeMinimaTrabalho, KilometrePerHour? velocidadeMaximaTrabalho, string recomendacao)
{
    public IdentidadeTipoImplementoAtividade Identidade { get; } = identidade;

    public float? RpmMinimoTranslado { get; } = rpmMinimoTranslado;

    public float? RpmMaximoTranslado { get; } = rpmMaximoTranslado;

    public KilometrePerHour? VelocidadeMinimaTranslado { get; } = velocidadeMinimaTranslado;

    public KilometrePerHour? VelocidadeMaximaTranslado { get; } = velocidadeMaximaTranslado;

    public float? RpmMinimoTrabalho { get; } = rpmMinimoTrabalho;

    public float? RpmMaximoTrabalho { get; } = rpmMaximoTrabalho;

    public KilometrePerHour? VelocidadeMinimaTrabalho { get; } = velocidadeMinimaTrabalho;

    public KilometrePerHour? VelocidadeMaximaTrabalho { get; } = velocidadeMaximaTrabalho;

    public string Recomendacao { get; } = recomendacao;
}
