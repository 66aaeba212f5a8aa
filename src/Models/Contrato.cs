/*
 * Maps a service contract for a client, with contract and ART numbers, description, year, contact
 * e-mail and WhatsApp, type and ART file path. It links to a Cliente through IdCli and a
 * ResponsavelCliente through IdRc, both nullable. It is referenced by calibration, NR-11, NR-13
 * and PMOC records, whose collections start empty.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Contrato
{
    public int Id { get; set; }

    public int? IdCli { get; set; }

    public string? NContrato { get; set; }

    public string? NArt { get; set; }

    public string? DescricaoServico { get; set; }

    public string? Ano { get; set; }

    public string? Email { get; set; }

    public string? Whatsapp { get; set; }

    /// <summary>
    /// Creation date and time are separate nullable strings, not DateTime, so their format is
    /// whatever the writer stored.
    /// </summary>
    public string? DtCriacao { get; set; }

    public string? HoraCriacao { get; set; }

    public string? TipoContrato { get; set; }

    /// <summary>
    /// Path to the ART file, kept as text; nothing here checks that the file exists.
    /// </summary>
    public string? CaminhoArt { get; set; }

    public int? IdRc { get; set; }

    public virtual Cliente? IdCliNavigation { get; set; }

    public virtual ResponsavelCliente? IdRcNavigation { get; set; }

    public virtual ICollection<ManometroPadraoCalibracao> ManometroPadraoCalibracaos { get; set; } = new List<ManometroPadraoCalibracao>();

    public virtual ICollection<Nr11Equipamento> Nr11Equipamentos { get; set; } = new List<Nr11Equipamento>();

    public virtual ICollection<Nr13InspecaoSeguranca> Nr13InspecaoSegurancas { get; set; } = new List<Nr13InspecaoSeguranca>();

    public virtual ICollection<Nr13Psv> Nr13Psvs { get; set; } = new List<Nr13Psv>();

    public virtual ICollection<Nr13TesteHidrostatico> Nr13TesteHidrostaticos { get; set; } = new List<Nr13TesteHidrostatico>();

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();

    public virtual ICollection<PmocAparelhoAr> PmocAparelhoArs { get; set; } = new List<PmocAparelhoAr>();

    public virtual ICollection<PmocLaudoAgua> PmocLaudoAguas { get; set; } = new List<PmocLaudoAgua>();

    public virtual ICollection<PmocRelAnaliseAr> PmocRelAnaliseArs { get; set; } = new List<PmocRelAnaliseAr>();

    public virtual ICollection<PmocRelaPmoc> PmocRelaPmocs { get; set; } = new List<PmocRelaPmoc>();
}
