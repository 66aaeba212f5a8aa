/*
 * Declares async persistence for Prompt entities: list, lookup by id, save, delete, term search
 * and a title check; unlike the Result-based contracts, values are returned unwrapped.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Models;

namespace Gestao.Core.Interfaces
{
    /// <summary>
    /// Contrato de persistência de prompts.
    /// </summary>
    public interface IPromptRepository
    {
        Task<List<Prompt>> ObterTodosAsync();
        Task<Prompt> ObterPorIdAsync(int id);
        Task<Prompt> SalvarAsync(Prompt prompt);
        Task ExcluirAsync(int id);
        /// <summary>
        /// excluirId defaults to 0 when omitted.
        /// </summary>
        Task<bool> ExisteTituloAsync(string titulo, int excluirId = 0);
        Task<List<Prompt>> BuscarAsync(string termo);
    }
}
