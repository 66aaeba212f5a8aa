/*
 * Holds a professional's details and the PmocRelaPmoc records that reference it, with that
 * collection starting empty on construction.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public class Profissionai
{
    public int Id { get; set; }

    public string? Nome { get; set; }

    public string? Cpf { get; set; }

    public string? RegistroClasse { get; set; }

    public string? CaminhoAssinatura { get; set; }

    public string? Especialidade { get; set; }

    public virtual ICollection<PmocRelaPmoc> PmocRelaPmocs { get; set; } = new List<PmocRelaPmoc>();
}
