/*
 * Maps a reference manometer: tag, type, dial and connection sizes, unit, range ends, resolution,
 * class, maker and photo path. It optionally points to a pressure vessel through IdVp and to a
 * contract, and is referenced by its calibration certificates and NR-13 manometer certificates.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class ManometroPadraoCalibracao
{
    public int Id { get; set; }

    public int? IdVp { get; set; }

    public int? IdContrato { get; set; }

    public string? Tag { get; set; }

    public string? Tipo { get; set; }

    public string? DiametroVisor { get; set; }

    public string? Unidade { get; set; }

    /// <summary>
    /// Range ends are text, so numeric comparisons require parsing by the caller.
    /// </summary>
    public string? FaixaMenor { get; set; }

    public string? FaixaMaior { get; set; }

    public string? DiametroConexao { get; set; }

    public string? Resolucao { get; set; }

    public string? Classe { get; set; }

    public string? UtilizadoPadrao { get; set; }

    public string? Fabricante { get; set; }

    public string? FotoManometro { get; set; }

    public virtual Contrato? IdContratoNavigation { get; set; }

    public virtual Nr13VasosPressao? IdVpNavigation { get; set; }

    public virtual ICollection<CertificadoPadrao> CertificadoPadraos { get; set; } = new List<CertificadoPadrao>();

    public virtual ICollection<Nr13CertificadoManometro> Nr13CertificadoManometros { get; set; } = new List<Nr13CertificadoManometro>();
}
