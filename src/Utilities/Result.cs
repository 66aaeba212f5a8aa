/*
 * Wraps an operation's outcome as a success flag and a message, with a generic subclass that adds
 * a value; instances are built only through the static Ok and Fail factories.
 */
#nullable disable
namespace Gestao.Utilities;

public class Result
{
    public bool Success { get; }
    public string Message { get; }

    protected Result(bool success, string message)
    {
        Success = success;
        Message = message;
    }

    public static Result Ok(string message = "") => new Result(true, message);
    public static Result Fail(string message) => new Result(false, message);
}

public class Result<T> : Result
{
    public T Value { get; }

    private Result(bool success, string message, T value) : base(success, message)
    {
        Value = value;
    }

    public static Result<T> Ok(T value, string message = "") => new Result<T>(true, message, value);
    /// <summary>
    /// Hides the base Fail so the result stays typed, and leaves Value at the default for T, for
    /// example 0 for int or null for a reference type.
    /// </summary>
    public new static Result<T> Fail(string message) => new Result<T>(false, message, default!);
}
