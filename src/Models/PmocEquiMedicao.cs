/*
 * Describes one measuring instrument by name, maker, model, serial and inventory number. It
 * collects three sets of records that point back to it: calibration certificates, analysis links
 * and maintenance runs.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocEquiMedicao
{
    public int Id { get; set; }

    public int? IdAr { get; set; }

    public string? Nome { get; set; }

    public string? Marca { get; set; }

    public string? Modelo { get; set; }

    public string? NumeroSerie { get; set; }

    public string? NumeroInventario { get; set; }

    public string? NormativaRe09 { get; set; }

    /// <summary>
    /// A free-text certificate reference kept apart from the PmocCertificadosCalibracaos
    /// collection; the two are not synchronized by this class.
    /// </summary>
    public string? CertificadoCalibracao { get; set; }

    public string? TipoEquipamento { get; set; }

    public string? Observacao { get; set; }

    public virtual ICollection<PmocAnaliseArEquipamento> PmocAnaliseArEquipamentos { get; set; } = new List<PmocAnaliseArEquipamento>();

    public virtual ICollection<PmocCertificadosCalibracao> PmocCertificadosCalibracaos { get; set; } = new List<PmocCertificadosCalibracao>();

    /// <summary>
    /// Reverse side of PmocManutencaoExecucao.IdEqNavigation.
    /// </summary>
    public virtual ICollection<PmocManutencaoExecucao> PmocManutencaoExecucaos { get; set; } = new List<PmocManutencaoExecucao>();
}
