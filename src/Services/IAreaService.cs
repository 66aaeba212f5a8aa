/*
 * Declares async area operations: list all, fetch by id or client id, add, update and delete,
 * where delete reports its outcome as a bool.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Services
{
    /// <summary>
    /// Interface do serviço de áreas
    /// </summary>
    public interface IAreaService
    {
        Task<List<Area>> ObterTodosAsync();
        Task<Area> ObterPorIdAsync(int id);
        Task<List<Area>> ObterPorClienteIdAsync(int clienteId);
        Task<Area> AdicionarAsync(Area area);
        Task<Area> AtualizarAsync(Area area);
        Task<bool> ExcluirAsync(int id);
    }
}
