/*
 * Records one calibration certificate with its dates, number and file reference, linked to a
 * PmocEquiMedicao and to the analysis rows that cite it.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocCertificadosCalibracao
{
    public int Id { get; set; }

    public int? EquipamentoId { get; set; }

    public DateTime? DataCalibracao { get; set; }

    /// <summary>
    /// Nullable DateTime; checking it against today is left to callers.
    /// </summary>
    public DateTime? Validade { get; set; }

    public string? CertificadoNumero { get; set; }

    public string? ArquivoPdf { get; set; }

    public virtual PmocEquiMedicao? Equipamento { get; set; }

    public virtual ICollection<PmocAnaliseArEquipamento> PmocAnaliseArEquipamentos { get; set; } = new List<PmocAnaliseArEquipamento>();
}
