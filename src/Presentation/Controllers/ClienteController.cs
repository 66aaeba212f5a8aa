using Gestao.Aplicacao.Interfaces;
using Gestao.Core.Results;
using Gestao.Models;

namespace Gestao.Presentation.Controllers;

/// <summary>
/// Thin pass-through to IClienteService; every method awaits the service and returns its Result
/// unchanged, adding no validation or mapping of its own.
/// </summary>
public class ClienteController
{
    private readonly IClienteService _clienteService;

    public ClienteController(IClienteService clienteService)
    {
        _clienteService = clienteService;
    }

    /// <summary>
    /// Cria cliente
    /// </summary>
    public async Task<Core.Results.Result<Cliente>> CreateClienteAsync(Cliente cliente)
    {
        // Create and update go through the service, so any normalisation such as
        // Cliente.NormalizarEValidar happens there, not here.
        return await _clienteService.CreateAsync(cliente);
    }

    /// <summary>
    /// Atualiza cliente
    /// </summary>
    public async Task<Core.Results.Result<Cliente>> UpdateClienteAsync(Cliente cliente)
    {
        return await _clienteService.UpdateAsync(cliente);
    }

    /// <summary>
    /// Exclui cliente
    /// </summary>
    public async Task<Core.Results.Result<bool>> DeleteClienteAsync(int id)
    {
        return await _clienteService.DeleteAsync(id);
    }

    /// <summary>
    /// Obtém cliente por ID
    /// </summary>
    public async Task<Core.Results.Result<Cliente>> GetClienteByIdAsync(int id)
    {
        return await _clienteService.GetByIdAsync(id);
    }

    /// <summary>
    /// Lista todos os clientes
    /// </summary>
    public async Task<Core.Results.Result<List<Cliente>>> GetAllClientesAsync()
    {
        return await _clienteService.GetAllAsync();
    }

    /// <summary>
    /// Busca clientes por nome/CNPJ
    /// </summary>
    public async Task<Core.Results.Result<List<Cliente>>> SearchClientesAsync(string term)
    {
        // The term is handed to the service as given; empty or null handling is the service's
        // rule.
        return await _clienteService.SearchAsync(term);
    }

    /// <summary>
    /// Valida CNPJ
    /// </summary>
    public async Task<Core.Results.Result<bool>> ValidateCnpjAsync(string cnpj)
    {
        // Validity comes back inside a Result, so a failed call and an invalid CNPJ are distinct
        // outcomes for the caller.
        return await _clienteService.ValidateCnpjAsync(cnpj);
    }

    /// <summary>
    /// Busca cliente por CNPJ
    /// </summary>
    public async Task<Core.Results.Result<Cliente>> GetClienteByCnpjAsync(string cnpj)
    {
        return await _clienteService.GetByCnpjAsync(cnpj);
    }

    /// <summary>
    /// Obtém contratos do cliente
    /// </summary>
    public async Task<Core.Results.Result<List<Contrato>>> GetContratosAsync(int clienteId)
    {
        return await _clienteService.GetContratosAsync(clienteId);
    }
}
