using System.Collections.Generic;

namespace Gestao.Models
{
    /// <summary>
    /// Resultado genérico para operações de licença
    /// </summary>
    public class LicenseResult<T>
    {
        /// <summary>
        /// Setters are private, so the Success and Failure factories are the only way to fill a
        /// result.
        /// </summary>
        public bool IsSuccess { get; private set; }
        public T? Data { get; private set; }
        public string? ErrorMessage { get; private set; }

        /// <summary>
        /// A success carries Data and leaves ErrorMessage null.
        /// </summary>
        public static LicenseResult<T> Success(T data)
        {
            return new LicenseResult<T> { IsSuccess = true, Data = data };
        }

        /// <summary>
        /// A failure carries the message and leaves Data at its default.
        /// </summary>
        public static LicenseResult<T> Failure(string error)
        {
            return new LicenseResult<T> { IsSuccess = false, ErrorMessage = error };
        }
    }

    /// <summary>
    /// Resultado de busca no Baserow
    /// </summary>
    public class BaserowSearchResult
    {
        /// <summary>
        /// Lower-case names match the JSON fields of the Baserow search response.
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// results may be null when the response omits it.
        /// </summary>
        public List<BaserowRow>? results { get; set; }
    }

    /// <summary>
    /// Linha da tabela do Baserow
    /// </summary>
    public class BaserowRow
    {
        public int id { get; set; }
    }
}
