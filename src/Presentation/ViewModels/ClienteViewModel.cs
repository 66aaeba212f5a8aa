/*
 * Holds the state a client screen binds to (the client list, the selected client, the search text,
 * a busy flag and a status text) and runs client operations through the injected IClienteService.
 * Each operation that shows progress sets IsLoading and StatusMessage, awaits the service, writes
 * the outcome to StatusMessage and clears IsLoading in a finally block. Successful saves and
 * deletes call LoadClientesAsync to refresh Clientes, and a blank search falls back to that same
 * full load. Methods that return a Result turn exceptions into failed results instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Gestao.Core.Results;
using Gestao.Models;
using Gestao.Aplicacao.Interfaces;
namespace Gestao.Presentation.ViewModels
{
    public class ClienteViewModel : INotifyPropertyChanged
    {
        private readonly IClienteService _clienteService;
        /// <summary>
        /// Starts as an empty list so bindings never see null before the first load. Loads replace
        /// it with a new list rather than changing it in place, and List&lt;T&gt; raises no
        /// collection events, so views refresh only through the PropertyChanged raised by the
        /// Clientes setter.
        /// </summary>
        private List<Cliente> _clientes;
        private Cliente _selectedCliente;
        private string _searchTerm;
        private bool _isLoading;
        private string _statusMessage;
        public ClienteViewModel(IClienteService clienteService)
        {
            _clienteService = clienteService;
            _clientes = new();
        }

        #region Properties

        /// <summary>
        /// Like the other properties here, the setter raises PropertyChanged even when the same
        /// value is assigned again, since it never compares the old and new values.
        /// </summary>
        public List<Cliente> Clientes
        {
            get => _clientes;
            set
            {
                _clientes = value;
                OnPropertyChanged(nameof(Clientes));
            }
        }
        public Cliente SelectedCliente
        {
            get => _selectedCliente;
            set
            {
                _selectedCliente = value;
                OnPropertyChanged(nameof(SelectedCliente));
            }
        }
        public string SearchTerm
        {
            get => _searchTerm;
            set
            {
                _searchTerm = value;
                OnPropertyChanged(nameof(SearchTerm));
            }
        }
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }
        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                _statusMessage = value;
                OnPropertyChanged(nameof(StatusMessage));
            }
        }
        #endregion
        #region Commands
        /// <summary>
        /// On success the service's list replaces Clientes. On a failed result or an exception the
        /// previous list stays and only the status text changes. IsLoading is reset in finally so a
        /// thrown exception cannot leave the screen marked busy.
        /// </summary>
        public async Task LoadClientesAsync()
        {
            IsLoading = true;
            StatusMessage = "Carregando clientes...";
            try
            {
                var result = await _clienteService.GetAllAsync();
                if (result.IsSuccess)
                {
                    Clientes = result.Data;
                    StatusMessage = $"{result.Data.Count} clientes carregados";
                }
                else
                {
                    StatusMessage = $"Erro: {result.Message}";
                }
            }
            catch (Exception ex)
            {
                StatusMessage = $"Erro inesperado: {ex.Message}";
            }
            finally
            {
                IsLoading = false;
            }
        }
        public async Task SearchClientesAsync()
        {
            // A null, empty or whitespace-only term such as "  " skips the service search and
            // reloads every client, which sets its own status messages.
            if (string.IsNullOrWhiteSpace(SearchTerm))
            {
                await LoadClientesAsync();
                return;
            }

            IsLoading = true;
            StatusMessage = "Buscando clientes...";

            try
            {
                var result = await _clienteService.SearchAsync(SearchTerm);
                if (result.IsSuccess)
                {
                    Clientes = result.Data;
                    StatusMessage = $"{result.Data.Count} clientes encontrados";

                }
                else
                {
                    StatusMessage = $"Erro: {result.Message}";
                }
            }
            catch (Exception ex)
            {
                StatusMessage = $"Erro inesperado: {ex.Message}";
            }
            finally
            {
                IsLoading = false;
            }
        }
        /// <summary>
        /// Chooses create or update from the Id: a client with Id 0 goes to CreateAsync, and one
        /// with Id 7 goes to UpdateAsync. The caller gets the service result back unchanged, or a
        /// failed result coded INTERNAL_ERROR if anything throws.
        /// </summary>
        public async Task<Result<Cliente>> SaveClienteAsync(Cliente cliente)
        {
            IsLoading = true;
            StatusMessage = "Salvando cliente...";
            try
            {
                Result<Cliente> result;

                if (cliente.Id == 0)
                {
                    result = await _clienteService.CreateAsync(cliente);
                }
                else
                {
                    result = await _clienteService.UpdateAsync(cliente);
                }

                if (result.IsSuccess)
                {
                    StatusMessage = "Cliente salvo com sucesso";
                    // The reload runs its own busy and status cycle. The success text is therefore
                    // replaced by the reload's messages, and IsLoading briefly becomes false
                    // before this method's finally sets it false again.
                    await LoadClientesAsync(); // Recarrega a lista
                }
                else
                {
                    StatusMessage = $"Erro: {result.Message}";
                }

                return result;
            }
            catch (Exception ex)
            {
                StatusMessage = $"Erro inesperado: {ex.Message}";
                return Result<Cliente>.Fail($"Erro inesperado: {ex.Message}", "INTERNAL_ERROR");
            }
            finally
            {
                IsLoading = false;
            }
        }
        /// <summary>
        /// Follows the same flow as the save: on success the list is reloaded, so the final status
        /// is the reload's text, and exceptions become a failed Result&lt;bool&gt; coded
        /// INTERNAL_ERROR.
        /// </summary>
        public async Task<Result<bool>> DeleteClienteAsync(int id)
        {
            IsLoading = true;
            StatusMessage = "Excluindo cliente...";
            try
            {
                var result = await _clienteService.DeleteAsync(id);
                if (result.IsSuccess)
                {
                    StatusMessage = "Cliente excluído com sucesso";
                    await LoadClientesAsync(); // Recarrega a lista
                }
                else
                {
                    StatusMessage = $"Erro: {result.Message}";
                }

                return result;
            }
            catch (Exception ex)
            {
                StatusMessage = $"Erro inesperado: {ex.Message}";
                return Result<bool>.Fail($"Erro inesperado: {ex.Message}", "INTERNAL_ERROR");
            }
            finally
            {
                IsLoading = false;
            }
        }
        /// <summary>
        /// Only wraps the service call. It leaves IsLoading and StatusMessage untouched and turns
        /// an exception into a failed result instead of letting it escape.
        /// </summary>
        public async Task<Result<bool>> ValidateCnpjAsync(string cnpj)
        {
            try
            {
                return await _clienteService.ValidateCnpjAsync(cnpj);
            }
            catch (Exception ex)
            {
                return Result<bool>.Fail($"Erro inesperado: {ex.Message}", "INTERNAL_ERROR");
            }
        }

        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter passes its name explicitly with nameof, so the CallerMemberName default
        /// serves only other callers. With no subscribers the null-conditional invoke does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
