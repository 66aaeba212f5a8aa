/*
 * Holds a contact person tied to a Cliente through the nullable IdCli key and its navigation
 * property, and linked to any number of Contrato records.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public class ResponsavelCliente
{
    public int Id { get; set; }

    public string? Nome { get; set; }

    public string? Cpf { get; set; }

    public string? FuncaoCargo { get; set; }

    public string? Email { get; set; }

    public string? TelefoneFixo { get; set; }

    public string? Whatsapp { get; set; }

    public int? IdCli { get; set; }

    public virtual ICollection<Contrato> Contratos { get; set; } = new List<Contrato>();

    public virtual Cliente? IdCliNavigation { get; set; }
}
