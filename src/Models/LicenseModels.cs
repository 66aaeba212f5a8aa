/*
 * Groups plain data carriers for licensing and updates: the outcome of validating a license, of
 * asking whether an update may be installed and of checking for a new version. It also holds
 * version metadata, activation details, a blocked-update log entry and a renewal record. None of
 * the classes holds logic, so the code that fills them decides every value.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models
{
    /// <summary>
    /// Informações da licença do cliente
    /// </summary>
    public class LicenseValidationResult
    {
        /// <summary>
        /// IsValid and CanUseApp are separate flags that both default to false, so a result can
        /// mark a license valid yet deny app use.
        /// </summary>
        public bool IsValid { get; set; }
        public bool CanUseApp { get; set; }
        public string? NomeCliente { get; set; }
        public string? EmailCliente { get; set; }
        public DateTime DataCompra { get; set; }
        /// <summary>
        /// A date separate from DataCompra; these classes leave it to callers to compare it with
        /// today.
        /// </summary>
        public DateTime DataLimiteAtualizacoes { get; set; }
        public string? TipoLicenca { get; set; }
        public string? Message { get; set; }
    }

    /// <summary>
    /// Resultado de verificação de permissão para atualização
    /// </summary>
    public class UpdatePermissionResult
    {
        public bool PodeAtualizar { get; set; }
        public string? Motivo { get; set; }
        public string? MensagemUsuario { get; set; }
        public bool MostrarDialogoRenovacao { get; set; }
        public string? UrlRenovacao { get; set; }
        /// <summary>
        /// Nullable so that no day count differs from zero days.
        /// </summary>
        public int? DiasRestantes { get; set; }
    }

    /// <summary>
    /// Resultado de verificação de atualização disponível
    /// </summary>
    public class VerificacaoAtualizacaoResult
    {
        public bool AtualizacaoDisponivel { get; set; }
        public bool PodeInstalar { get; set; }
        public string? VersaoDisponivel { get; set; }
        public string? Mensagem { get; set; }
        public string? MensagemRestricao { get; set; }
        public bool MostrarDialogoRenovacao { get; set; }
        public string? UrlRenovacao { get; set; }
        public string? NotasVersao { get; set; }
        /// <summary>
        /// Size in megabytes as a double.
        /// </summary>
        public double TamanhoMB { get; set; }
        /// <summary>
        /// Erro flags a failed check; the other booleans keep whatever the filler set, false by
        /// default.
        /// </summary>
        public bool Erro { get; set; }
        public int? DiasRestantesLicenca { get; set; }
        /// <summary>
        /// Untyped slot for the update payload; readers must cast it back to the type that was
        /// stored.
        /// </summary>
        public object? UpdateInfo { get; set; }
        public string? TipoAtualizacao { get; set; }
    }

    /// <summary>
    /// Metadados enviados com cada versão para controlar atualização
    /// </summary>
    public class MetadadosVersao
    {
        /// <summary>
        /// Unlike the result classes above, these strings are declared non-nullable yet start as
        /// null, as do the two lists.
        /// </summary>
        public string Versao { get; set; }
        public string TipoAtualizacao { get; set; }
        public string NotasVersao { get; set; }
        public DateTime DataLancamento { get; set; }
        public bool Obrigatoria { get; set; }
        public List<string> NovasFuncionalidades { get; set; }
        public List<string> Correcoes { get; set; }
    }

    /// <summary>
    /// Informações de ativação de licença
    /// </summary>
    public class LicenseActivationInfo
    {
        public string ChaveLicenca { get; set; }
        public string NomeCliente { get; set; }
        public string EmailCliente { get; set; }
        public string TipoLicenca { get; set; }
        public DateTime DataCompra { get; set; }
        public DateTime DataLimiteAtualizacoes { get; set; }
        /// <summary>
        /// EnderecoIP, EnderecoIPInterno and IPExterno are three separate text fields with no
        /// format check.
        /// </summary>
        public string EnderecoIP { get; set; }
        public string EnderecoIPInterno { get; set; }
        public string NomeMaquina { get; set; }
        public string VersaoApp { get; set; }
        public string IPExterno { get; set; }
        public string MACAddress { get; set; }
    }

    /// <summary>
    /// Tentativa de atualização bloqueada (para log)
    /// </summary>
    public class BlockedUpdateAttempt
    {
        public string ChaveLicenca { get; set; }
        public string NomeCliente { get; set; }
        public string VersaoTentada { get; set; }
        public string TipoAtualizacao { get; set; }
        public string Motivo { get; set; }
        public int DiasExpirado { get; set; }
    }

    /// <summary>
    /// Renovação de licença bem-sucedida
    /// </summary>
    public class LicenseRenewal
    {
        public string ChaveLicenca { get; set; }
        public string NomeCliente { get; set; }
        public DateTime PeriodoAnterior { get; set; }
        public DateTime NovoPeriodo { get; set; }
        /// <summary>
        /// Amounts use decimal, so currency values keep exact cents.
        /// </summary>
        public decimal ValorPago { get; set; }
        public decimal Desconto { get; set; }
    }
}
