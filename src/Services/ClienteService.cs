/*
 * Wraps the EF Core context for Cliente records. Listing is read-only and ordered by Razao, and
 * writes save immediately. Add and update first run the entity's own normalization and validation.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Gestao.Models;

namespace Gestao.Services
{
    public sealed class ClienteService : IClienteService
    {
        private readonly MeuDbContext _db;
        public ClienteService(MeuDbContext db) => _db = db;

        public async Task<System.Collections.Generic.IList<Cliente>> ListAsync()
            => await _db.Clientes.AsNoTracking().OrderBy(c => c.Razao).ToListAsync();

        public async Task<Cliente> AddAsync(Cliente cliente)
        {
            // Runs before Add; if it throws, nothing is tracked or saved.
            cliente.NormalizarEValidar();
            _db.Clientes.Add(cliente);
            await _db.SaveChangesAsync();
            return cliente;
        }

        public async Task UpdateAsync(Cliente cliente)
        {
            cliente.NormalizarEValidar();
            _db.Clientes.Update(cliente);
            await _db.SaveChangesAsync();
        }

        public async Task DeleteAsync(int id)
        {
            var e = await _db.Clientes.FindAsync(id);
            // An unknown id is ignored silently.
            if (e is null) return;
            _db.Clientes.Remove(e);
            await _db.SaveChangesAsync();
        }

        public async Task ReloadAsync()
        {
            // ToList snapshots the entries first, because detaching changes the tracker's set
            // during enumeration.
            foreach (var e in _db.ChangeTracker.Entries().ToList())
                e.State = EntityState.Detached;
            await Task.CompletedTask;
        }
    }
}
