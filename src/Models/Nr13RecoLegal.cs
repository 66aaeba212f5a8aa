/*
 * Pairs one free-text recommendation, an item reference and a priority with an optional component
 * and parent Nr13InspecaoSeguranca.
 */
namespace Gestao.Models;

public partial class Nr13RecoLegal
{
    public int Id { get; set; }

    public string? ItemNr13 { get; set; }

    public int? IdComp { get; set; }

    /// <summary>
    /// Priority is a string, so ordering by it is textual, not numeric.
    /// </summary>
    public string? Prioridade { get; set; }

    public string? Recomendacao { get; set; }

    public int? IdRs { get; set; }

    public virtual Nr13Componente? IdCompNavigation { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }
}
