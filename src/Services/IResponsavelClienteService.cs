/*
 * Declares async operations for ResponsavelCliente records with the same shape as the area
 * service: list all or by client id, fetch by id, add and update returning the entity, and delete
 * returning a bool.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Services
{
    /// <summary>
    /// Interface do serviço de responsáveis do cliente
    /// </summary>
    public interface IResponsavelClienteService
    {
        Task<List<ResponsavelCliente>> ObterTodosAsync();
        Task<ResponsavelCliente> ObterPorIdAsync(int id);
        Task<List<ResponsavelCliente>> ObterPorClienteIdAsync(int clienteId);
        Task<ResponsavelCliente> AdicionarAsync(ResponsavelCliente responsavel);
        Task<ResponsavelCliente> AtualizarAsync(ResponsavelCliente responsavel);
        Task<bool> ExcluirAsync(int id);
    }
}
