using System.Collections.Generic;

namespace Gestao.Core.Results;

/// <summary>
/// Outcome of a service call: the data on success, or a message and an error code on failure.
/// </summary>
public class Result<T>
{
    public bool IsSuccess { get; private set; }
    public T Data { get; private set; }
    public string Message { get; private set; }
    public string Code { get; private set; }

    public static Result<T> Success(T data, string message = null) =>
        new Result<T> { IsSuccess = true, Data = data, Message = message };

    public static Result<T> Fail(string message, string code) =>
        new Result<T> { IsSuccess = false, Message = message, Code = code };
}

/// <summary>
/// One page of a query: the rows of the page and the total count of rows.
/// </summary>
public class PagedResult<T>
{
    public List<T> Items { get; set; } = new List<T>();
    public int TotalCount { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
}
