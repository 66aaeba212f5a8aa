/*
 * Holds one calibration certificate for a reference manometer: issue and next-calibration dates,
 * laboratory, uncertainty and related values, all optional.
 */
using System;

namespace Gestao.Models;

public partial class CertificadoPadrao
{
    public int Id { get; set; }

    public string? Tag { get; set; }

    public DateTime? DataEsmissao { get; set; }

    public DateTime? ProxCalibracacao { get; set; }

    public string? Laboratorio { get; set; }

    public string? Incerteza { get; set; }

    public string? K { get; set; }

    public string? NCertificado { get; set; }

    public string? ErroFiducial { get; set; }

    public string? Vef { get; set; }

    /// <summary>
    /// Key of the owning ManometroPadraoCalibracao, which the navigation below resolves.
    /// </summary>
    public int? IdManoPadrao { get; set; }
    public virtual ManometroPadraoCalibracao? IdManoPadraoNavigation { get; set; }
}
