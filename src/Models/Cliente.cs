/*
 * Holds a client's registration data and the areas, contracts, GRDs, vessels and client contacts
 * linked to it. NormalizarEValidar trims every text field and rejects a blank company name. It
 * then checks and reformats the CNPJ and CEP and checks the e-mail for an @, throwing
 * ValidationException at the first failure. The private helpers do the CNPJ check-digit math and
 * the punctuation, and run only on digit strings whose length is already checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Gestao.Models;

public partial class Cliente
{
    public int Id { get; set; }

    public string Razao { get; set; }

    public string Cnpj { get; set; }

    public string Endereco { get; set; }

    public string Bairro { get; set; }

    public string Cep { get; set; }

    public string Cidade { get; set; }

    public string Uf { get; set; }

    public string Telefone { get; set; }

    public string Email { get; set; }

    public string Complemento { get; set; }

    public string Numero { get; set; }

    public string Logo { get; set; }

    public string Resumo { get; set; }

    /// <summary>
    /// Valida e normaliza os dados do cliente antes de salvar
    /// </summary>
    public void NormalizarEValidar()
    {
        // Normalizar strings (remover espaços extras)
        Razao = Razao?.Trim() ?? "";
        // As with Razao, null becomes an empty string, so no text property stays null; a later
        // throw leaves these trimmed values in place.
        Cnpj = Cnpj?.Trim() ?? "";
        Endereco = Endereco?.Trim() ?? "";
        Bairro = Bairro?.Trim() ?? "";
        Cep = Cep?.Trim() ?? "";
        Cidade = Cidade?.Trim() ?? "";
        Uf = Uf?.Trim() ?? "";
        Telefone = Telefone?.Trim() ?? "";
        Email = Email?.Trim() ?? "";
        Complemento = Complemento?.Trim() ?? "";
        Numero = Numero?.Trim() ?? "";
        Logo = Logo?.Trim() ?? "";
        Resumo = Resumo?.Trim() ?? "";

        // Validar campos obrigatórios
        if (string.IsNullOrWhiteSpace(Razao))
            throw new ValidationException("Razão Social é obrigatória.");

        // Validar e formatar CNPJ
        if (!string.IsNullOrEmpty(Cnpj))
        {
            // Strips punctuation, so 11.222.333/0001-81 and 11222333000181 reduce to the same 14
            // digits before the check.
            var cnpjNumeros = Regex.Replace(Cnpj, @"[^0-9]", "");
            if (!CnpjValido(cnpjNumeros))
                throw new ValidationException("CNPJ inválido.");
            
            // Formatting comes only after CnpjValido has guaranteed 14 digits; the stored value
            // always carries the mask, and running the method again yields the same string.
            Cnpj = FormatarCnpj(cnpjNumeros);
        }

        // Validar email
        if (!string.IsNullOrEmpty(Email) && !Email.Contains("@"))
            throw new ValidationException("E-mail inválido.");

        // Validar CEP
        if (!string.IsNullOrEmpty(Cep))
        {
            // Any non-digit is dropped, so 01310-100 and 01310100 both count as 8 digits.
            var cepNumeros = Regex.Replace(Cep, @"[^0-9]", "");
            if (cepNumeros.Length != 8)
                throw new ValidationException("CEP deve ter 8 dígitos.");
            
            Cep = FormatarCep(cepNumeros);
        }
    }

    /// <summary>
    /// Expects exactly 14 digits and cuts them into 2.3.3/4-2 groups: 11222333000181 becomes
    /// 11.222.333/0001-81.
    /// </summary>
    private static string FormatarCnpj(string digits)
        => $"{digits.Substring(0, 2)}.{digits.Substring(2, 3)}.{digits.Substring(5, 3)}/{digits.Substring(8, 4)}-{digits.Substring(12, 2)}";

    /// <summary>
    /// Expects 8 digits and puts a hyphen after the fifth: 01310100 becomes 01310-100.
    /// </summary>
    private static string FormatarCep(string digits)
        => digits.Substring(0, 5) + "-" + digits.Substring(5, 3);

    /// <summary>
    /// Computes both check digits with modulo-11 weights over the first 12 and then 13 digits and
    /// compares them with the last two; input must be digits only, since int.Parse reads each
    /// character.
    /// </summary>
    private static bool CnpjValido(string cnpj)
    {
        // Refuses any length other than 14 and any string made of one repeated digit before doing
        // the arithmetic.
        if (cnpj.Length != 14 || new string(cnpj[0], 14) == cnpj) return false;

        int[] w1 = { 5,4,3,2,9,8,7,6,5,4,3,2 };
        int[] w2 = { 6,5,4,3,2,9,8,7,6,5,4,3,2 };
        string temp = cnpj.Substring(0, 12);

        int soma = 0;
        // Example with base 112223330001: the weighted sum is 102, and 102 % 11 = 3.
        for (int i = 0; i < 12; i++) soma += int.Parse(temp[i].ToString()) * w1[i];
        int rem = soma % 11;
        // A remainder of 0 or 1 gives 0, otherwise 11 minus it, so each digit stays within 0 to 9;
        // in the example d1 = 11 - 3 = 8.
        int d1 = rem < 2 ? 0 : 11 - rem;
        // Appends d1 as a character, forming the 13-digit base weighted by w2.
        temp += d1;

        soma = 0;
        // Continuing the example, 1122233300018 sums to 120, 120 % 11 = 10, so d2 = 1.
        for (int i = 0; i < 13; i++) soma += int.Parse(temp[i].ToString()) * w2[i];
        rem = soma % 11;
        int d2 = rem < 2 ? 0 : 11 - rem;

        // Valid only when the last two digits equal d1 and d2, here 81.
        return cnpj.EndsWith($"{d1}{d2}");
    }

    public virtual ICollection<Area> Areas { get; set; } = new List<Area>();

    public virtual ICollection<Contrato> Contratos { get; set; } = new List<Contrato>();

    public virtual ICollection<Grd> Grds { get; set; } = new List<Grd>();

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();

    public virtual ICollection<ResponsavelCliente> ResponsavelClientes { get; set; } = new List<ResponsavelCliente>();
}
