/*
 * Declares async client listing, add, update, delete and reload; only listing and add return data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Models;

namespace Gestao.Services
{
    public interface IClienteService
    {
        Task<IList<Cliente>> ListAsync();
        Task<Cliente> AddAsync(Cliente cliente);
        Task UpdateAsync(Cliente cliente);
        Task DeleteAsync(int id);
        Task ReloadAsync();
    }
}
