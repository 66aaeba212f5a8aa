using System;
using System.Collections.Generic;
using System.Linq;

namespace Gestao.Core.Exceptions;

/// <summary>
/// A rule broken by one field of an entity.
/// </summary>
public class ValidationError
{
    public ValidationError(string campo, string mensagem)
    {
        Campo = campo;
        Mensagem = mensagem;
    }

    public string Campo { get; }
    public string Mensagem { get; }
}

/// <summary>
/// Thrown when an entity breaks one or more rules; the message lists them.
/// </summary>
public class ValidationException : Exception
{
    public ValidationException(List<ValidationError> erros)
        : base(string.Join(Environment.NewLine, erros.Select(e => e.Mensagem)))
    {
        Erros = erros;
    }

    public List<ValidationError> Erros { get; }
}
