/*
 * Holds one certificate for a ManometroPadraoCalibracao, linked through IdManoPadrao. Most fields
 * come in groups numbered 1 to 5, and the carrego and descarrego fields come in two such groups,
 * numbered 11–15 and 21–25. Summary results each sit next to a Situacao text. Every reading and
 * result is a string, so any calculation must parse it first; only DataEmissao is typed as a date.
 */
using System;

namespace Gestao.Models;

public partial class Nr13CertificadoManometro
{
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so a certificate can be saved without a calibration parent.
    /// </summary>
    public int? IdManoPadrao { get; set; }

    public string? Url { get; set; }

    /// <summary>
    /// Uses the same 1–5 numbering as the Incerteza, FatorAbran, Veff, IndicacaoMpa, IncExpandida,
    /// VeffFinal and IncCombinada groups below.
    /// </summary>
    public string? Indicada1 { get; set; }

    public string? Indicada2 { get; set; }

    public string? Indicada3 { get; set; }

    public string? Indicada4 { get; set; }

    public string? Indicada5 { get; set; }

    /// <summary>
    /// First carrego group. The descarrego 11–15 group follows, and then the 21–25 groups, which
    /// list descarrego before carrego.
    /// </summary>
    public string? CicloCarrego11 { get; set; }

    public string? CicloCarrego12 { get; set; }

    public string? CicloCarrego13 { get; set; }

    public string? CicloCarrego14 { get; set; }

    public string? CicloCarrego15 { get; set; }

    public string? CicloDescarrego11 { get; set; }

    public string? CicloDescarrego12 { get; set; }

    public string? CicloDescarrego13 { get; set; }

    public string? CicloDescarrego14 { get; set; }

    public string? CicloDescarrego15 { get; set; }

    public string? CicloDescarrego21 { get; set; }

    public string? CicloDescarrego22 { get; set; }

    public string? CicloDescarrego23 { get; set; }

    public string? CicloDescarrego24 { get; set; }

    public string? CicloDescarrego25 { get; set; }

    public string? CicloCarrego21 { get; set; }

    public string? CicloCarrego22 { get; set; }

    public string? CicloCarrego23 { get; set; }

    public string? CicloCarrego24 { get; set; }

    public string? CicloCarrego25 { get; set; }

    /// <summary>
    /// Each of the three results is paired with the Situacao field declared right after it.
    /// </summary>
    public string? Histerese { get; set; }

    public string? SituacaoHisterese { get; set; }

    public string? Repetibilidade { get; set; }

    public string? SituacaoRepetibilidade { get; set; }

    public string? ErroFiducial { get; set; }

    public string? SituacaoErroFiducial { get; set; }

    /// <summary>
    /// The only date-typed value here. Everything else is text.
    /// </summary>
    public DateTime? DataEmissao { get; set; }

    public string? Incerteza1 { get; set; }

    public string? Incerteza2 { get; set; }

    public string? Incerteza3 { get; set; }

    public string? Incerteza4 { get; set; }

    public string? Incerteza5 { get; set; }

    public string? FatorAbran1 { get; set; }

    public string? FatorAbran2 { get; set; }

    public string? FatorAbran3 { get; set; }

    public string? FatorAbran4 { get; set; }

    public string? FatorAbran5 { get; set; }

    public string? Veff1 { get; set; }

    public string? Veff2 { get; set; }

    public string? Veff3 { get; set; }

    public string? Veff4 { get; set; }

    public string? Veff5 { get; set; }

    public string? Laboratorio { get; set; }

    public string? IndicacaoMpa1 { get; set; }

    public string? IndicacaoMpa2 { get; set; }

    public string? IndicacaoMpa3 { get; set; }

    public string? IndicacaoMpa4 { get; set; }

    public string? IndicacaoMpa5 { get; set; }

    public string? IncExpandida1 { get; set; }

    public string? IncExpandida2 { get; set; }

    public string? IncExpandida3 { get; set; }

    public string? IncExpandida4 { get; set; }

    public string? IncExpandida5 { get; set; }

    public string? VeffFinal1 { get; set; }

    public string? VeffFinal2 { get; set; }

    public string? VeffFinal3 { get; set; }

    public string? VeffFinal4 { get; set; }

    public string? VeffFinal5 { get; set; }

    public string? IncCombinada1 { get; set; }

    public string? IncCombinada2 { get; set; }

    public string? IncCombinada3 { get; set; }

    public string? IncCombinada4 { get; set; }

    public string? IncCombinada5 { get; set; }

    /// <summary>
    /// Stored as text like the readings, so parse it before use.
    /// </summary>
    public string? RetaM { get; set; }

    public string? RetaB { get; set; }

    /// <summary>
    /// Stored as text, so ordering by it is lexical: "10" sorts before "9".
    /// </summary>
    public string? Sequencial { get; set; }

    public virtual ManometroPadraoCalibracao? IdManoPadraoNavigation { get; set; }
}
