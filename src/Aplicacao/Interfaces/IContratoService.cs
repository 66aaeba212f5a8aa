/*
 * Declares the asynchronous contract operations: CRUD, listing by client, expiring contracts,
 * validation and renewal. Each member returns a Task of a Result wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Models;
using Gestao.Core.Results;

namespace Gestao.Aplicacao.Interfaces;

public interface IContratoService
{
    Task<Gestao.Core.Results.Result<Contrato>> CreateAsync(Contrato contrato);
    Task<Gestao.Core.Results.Result<Contrato>> UpdateAsync(Contrato contrato);
    Task<Gestao.Core.Results.Result<bool>> DeleteAsync(int id);
    Task<Gestao.Core.Results.Result<Contrato>> GetByIdAsync(int id);
    Task<Gestao.Core.Results.Result<List<Contrato>>> GetAllAsync();
    Task<Gestao.Core.Results.Result<List<Contrato>>> GetByClienteAsync(int clienteId);
    /// <summary>
    /// Takes a day count as an int; the contract does not fix how it is counted.
    /// </summary>
    Task<Gestao.Core.Results.Result<List<Contrato>>> GetExpiringAsync(int days);
    /// <summary>
    /// Validation takes the full Contrato entity rather than an id.
    /// </summary>
    Task<Gestao.Core.Results.Result<bool>> ValidateContractAsync(Contrato contrato);
    /// <summary>
    /// Renewal takes the contract id and the new end date.
    /// </summary>
    Task<Gestao.Core.Results.Result<Contrato>> RenewAsync(int contratoId, DateTime newEndDate);
}
