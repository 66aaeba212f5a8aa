/*
 * Checks Cliente.NormalizarEValidar: it trims the company name and formats a valid CNPJ and CEP,
 * and it throws ValidationException with fixed messages for a CNPJ whose check digit is wrong or a
 * CEP with 7 digits.
 */
using System.ComponentModel.DataAnnotations;
using Gestao.Models;

namespace Gestao.Tests;

public class ClienteTests
{
    [Fact]
    public void CNPJ_e_CEP_validos_sao_formatados()
    {
        var c = new Cliente { Razao = " ACME Ltda ", Cnpj = "11222333000181", Cep = "01310 100" };

        c.NormalizarEValidar();

        Assert.Equal("ACME Ltda", c.Razao);
        Assert.Equal("11.222.333/0001-81", c.Cnpj);
        Assert.Equal("01310-100", c.Cep);
    }

    [Fact]
    public void CNPJ_invalido_e_CEP_curto_sao_recusados()
    {
        // This CNPJ is the valid one from the test above with its last digit changed from 1 to 0.
        var e1 = Assert.Throws<ValidationException>(() => new Cliente { Razao = "ACME", Cnpj = "11.222.333/0001-80" }.NormalizarEValidar());
        Assert.Equal("CNPJ inválido.", e1.Message);

        var e2 = Assert.Throws<ValidationException>(() => new Cliente { Razao = "ACME", Cep = "0131010" }.NormalizarEValidar());
        Assert.Equal("CEP deve ter 8 dígitos.", e2.Message);
    }
}
