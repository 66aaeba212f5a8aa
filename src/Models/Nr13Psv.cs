/*
 * Describes one instrument by tag, sizes, model and maker. It is optionally linked to an
 * Nr13VasosPressao and a Contrato, and it carries a collection of Nr13CertificadoPsv records.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13Psv
{
    public int Id { get; set; }

    public int? IdVp { get; set; }

    public string? Tag { get; set; }

    public string? TipoInstrumento { get; set; }

    public string? DEntrada { get; set; }

    public string? DSaida { get; set; }

    public string? Modelo { get; set; }

    public string? Localizacao { get; set; }

    public string? Conexao { get; set; }

    /// <summary>
    /// Maker is free text here, not a link to Nr13Fabricante as the vessel uses.
    /// </summary>
    public string? Fabricante { get; set; }

    public string? Sn { get; set; }

    public int? IdContrato { get; set; }

    /// <summary>
    /// A string reference, not embedded bytes.
    /// </summary>
    public string? FotoPsv { get; set; }

    public virtual Contrato? IdContratoNavigation { get; set; }

    public virtual Nr13VasosPressao? IdVpNavigation { get; set; }

    /// <summary>
    /// Starts empty; the setter can replace it.
    /// </summary>
    public virtual ICollection<Nr13CertificadoPsv> Nr13CertificadoPsvs { get; set; } = new List<Nr13CertificadoPsv>();
}
