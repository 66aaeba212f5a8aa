/*
 * Maps a prompt to the prompts table. PrepararParaSalvar trims the text, validates it, then stamps
 * a creation or modification time depending on whether Id is still 0. Validation gathers every
 * field error into one ValidationException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Gestao.Models;

[Table("prompts")]
public class Prompt
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    [Required(ErrorMessage = "O título é obrigatório")]
    [StringLength(200, ErrorMessage = "O título deve ter no máximo 200 caracteres")]
    [Column("titulo")]
    public string Titulo { get; set; } = string.Empty;

    [Required(ErrorMessage = "O texto do prompt é obrigatório")]
    [Column("texto", TypeName = "TEXT")]
    public string Texto { get; set; } = string.Empty;

    [Column("data_criacao")]
    public DateTime DataCriacao { get; set; } = DateTime.Now;

    [Column("data_modificacao")]
    public DateTime? DataModificacao { get; set; }

    [Column("ativo")]
    public bool Ativo { get; set; } = true;

    /// <summary>
    /// Valida os campos obrigatórios do prompt
    /// </summary>
    public void Validar()
    {
        // Errors are collected first, so a title problem and a text problem are reported together
        // in a single throw.
        var erros = new List<Gestao.Core.Exceptions.ValidationError>();

        if (string.IsNullOrWhiteSpace(Titulo))
        {
            erros.Add(new Gestao.Core.Exceptions.ValidationError("Titulo", "O título é obrigatório"));
        }
        else if (Titulo.Length > 200)
        {
            erros.Add(new Gestao.Core.Exceptions.ValidationError("Titulo", "O título deve ter no máximo 200 caracteres"));
        }

        if (string.IsNullOrWhiteSpace(Texto))
        {
            erros.Add(new Gestao.Core.Exceptions.ValidationError("Texto", "O texto do prompt é obrigatório"));
        }
        else if (Texto.Length > 10000)
        {
            // The 10,000-character cap exists only here, because the Texto column attribute sets
            // no length.
            erros.Add(new Gestao.Core.Exceptions.ValidationError("Texto", "O texto do prompt deve ter no máximo 10.000 caracteres"));
        }

        // This fills a missing creation time even when the method goes on to throw.
        if (DataCriacao == default)
        {
            DataCriacao = DateTime.Now;
        }

        if (erros.Any())
        {
            throw new Gestao.Core.Exceptions.ValidationException(erros);
        }
    }

    /// <summary>
    /// Normaliza os dados antes de salvar
    /// </summary>
    public void Normalizar()
    {
        // A null value becomes empty and surrounding spaces are dropped, so "  Nota  " becomes
        // "Nota".
        Titulo = Titulo?.Trim() ?? string.Empty;
        Texto = Texto?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// Prepara o prompt para operação de salvamento
    /// </summary>
    public void PrepararParaSalvar()
    {
        // Trimming first means length limits apply to the trimmed text, so a 205-character title
        // with 10 padding spaces passes.
        Normalizar();
        Validar();

        // An Id of 0 is taken as not yet saved, so the creation time is reset; otherwise only
        // DataModificacao changes.
        if (Id == 0)
        {
            DataCriacao = DateTime.Now;
        }
        else
        {
            DataModificacao = DateTime.Now;
        }
    }
}
