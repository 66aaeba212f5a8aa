/*
 * Performs create, read, update and delete for ResponsavelCliente rows through MeuDbContext. Reads
 * are untracked and each write saves immediately.
 */
using Microsoft.EntityFrameworkCore;
using Gestao.Models;

namespace Gestao.Services
{
    public class ResponsavelClienteService : IResponsavelClienteService
    {
        private readonly MeuDbContext _context;

        public ResponsavelClienteService(MeuDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// AsNoTracking returns detached objects, so edits to them reach the database only through
        /// AtualizarAsync.
        /// </summary>
        public async Task<List<ResponsavelCliente>> ObterTodosAsync()
        {
            return await _context.ResponsavelClientes.AsNoTracking().ToListAsync();
        }

        public async Task<ResponsavelCliente?> ObterPorIdAsync(int id)
        {
            return await _context.ResponsavelClientes.AsNoTracking().FirstOrDefaultAsync(r => r.Id == id);
        }

        public async Task<List<ResponsavelCliente>> ObterPorClienteIdAsync(int clienteId)
        {
            return await _context.ResponsavelClientes.AsNoTracking().Where(r => r.IdCli == clienteId).ToListAsync();
        }

        public async Task<ResponsavelCliente> AdicionarAsync(ResponsavelCliente responsavel)
        {
            _context.ResponsavelClientes.Add(responsavel);
            await _context.SaveChangesAsync();
            return responsavel;
        }

        public async Task<ResponsavelCliente> AtualizarAsync(ResponsavelCliente responsavel)
        {
            // Update throws if a different instance with the same Id is already tracked, so that
            // copy is detached first. The passed object then becomes tracked with all its
            // properties marked modified.
            var rastreado = _context.ResponsavelClientes.Local.FirstOrDefault(r => r.Id == responsavel.Id);
            if (rastreado != null && !ReferenceEquals(rastreado, responsavel))
                _context.Entry(rastreado).State = EntityState.Detached;
            _context.ResponsavelClientes.Update(responsavel);
            await _context.SaveChangesAsync();
            return responsavel;
        }

        public async Task<bool> ExcluirAsync(int id)
        {
            // FindAsync checks tracked entities before querying. A missing Id returns false
            // without saving.
            var entity = await _context.ResponsavelClientes.FindAsync(id);
            if (entity == null) return false;

            _context.ResponsavelClientes.Remove(entity);
            await _context.SaveChangesAsync();
            return true;
        }
    }
}
