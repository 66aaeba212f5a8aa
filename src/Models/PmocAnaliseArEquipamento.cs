/*
 * Links one PmocRelAnaliseAr to one PmocEquiMedicao and one of its PmocCertificadosCalibracao
 * records; each id is nullable, so a row may leave any link empty.
 */
namespace Gestao.Models;

public partial class PmocAnaliseArEquipamento
{
    public int Id { get; set; }

    public int? AnaliseArId { get; set; }

    public int? EquipamentoId { get; set; }

    public int? CalibracaoId { get; set; }

    public virtual PmocRelAnaliseAr? AnaliseAr { get; set; }

    public virtual PmocCertificadosCalibracao? Calibracao { get; set; }

    public virtual PmocEquiMedicao? Equipamento { get; set; }
}
