/*
 * Declares the asynchronous client operations: create, update, delete, lookup by id or CNPJ,
 * listing, text search, CNPJ validation and listing a client's contracts. Every member returns a
 * Task of a Result wrapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Models;
using Gestao.Core.Results;

namespace Gestao.Aplicacao.Interfaces;

public interface IClienteService
{
    Task<Gestao.Core.Results.Result<Cliente>> CreateAsync(Cliente cliente);
    Task<Gestao.Core.Results.Result<Cliente>> UpdateAsync(Cliente cliente);
    /// <summary>
    /// Deletion yields a Result of bool, not the removed client.
    /// </summary>
    Task<Gestao.Core.Results.Result<bool>> DeleteAsync(int id);
    Task<Gestao.Core.Results.Result<Cliente>> GetByIdAsync(int id);
    Task<Gestao.Core.Results.Result<List<Cliente>>> GetAllAsync();
    Task<Gestao.Core.Results.Result<List<Cliente>>> SearchAsync(string term);
    Task<Gestao.Core.Results.Result<bool>> ValidateCnpjAsync(string cnpj);
    Task<Gestao.Core.Results.Result<Cliente>> GetByCnpjAsync(string cnpj);
    /// <summary>
    /// Takes a client id and yields Contrato entities.
    /// </summary>
    Task<Gestao.Core.Results.Result<List<Contrato>>> GetContratosAsync(int clienteId);
}
