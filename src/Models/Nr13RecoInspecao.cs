/*
 * Pairs one free-text recommendation with an optional Nr13Componente and an optional parent
 * Nr13InspecaoSeguranca.
 */
namespace Gestao.Models;

public partial class Nr13RecoInspecao
{
    public int Id { get; set; }

    public int? IdComp { get; set; }

    public string? Recomendacao { get; set; }

    public int? IdRs { get; set; }

    public virtual Nr13Componente? IdCompNavigation { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }
}
