/*
 * Provides asynchronous Entity Framework Core data access for Area records through the single
 * injected MeuDbContext. Reads use AsNoTracking, so the entities they return are detached from the
 * context, and they filter either by Id or by the IdCli client key. Add, update and delete each
 * call SaveChangesAsync at once. Because of those untracked reads, AtualizarAsync first clears any
 * other tracked instance with the same Id.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Gestao.Services
{
    public class AreaService : IAreaService
    {
        private readonly MeuDbContext _context;

        public AreaService(MeuDbContext context)
        {
            _context = context;
        }

        public async Task<List<Area>> ObterTodosAsync()
        {
            return await _context.Areas.AsNoTracking().ToListAsync();
        }

        public async Task<Area> ObterPorIdAsync(int id)
        {
            return await _context.Areas
                .AsNoTracking()
                .FirstOrDefaultAsync(a => a.Id == id);
        }

        public async Task<List<Area>> ObterPorClienteIdAsync(int clienteId)
        {
            return await _context.Areas
                .AsNoTracking()
                .Where(a => a.IdCli == clienteId)
                .ToListAsync();
        }

        public async Task<Area> AdicionarAsync(Area area)
        {
            _context.Areas.Add(area);
            await _context.SaveChangesAsync();
            return area;
        }

        public async Task<Area> AtualizarAsync(Area area)
        {
            var rastreada = _context.Areas.Local.FirstOrDefault(a => a.Id == area.Id);
            // EF Core rejects attaching a second instance with a key it already tracks. So a
            // different local copy is detached before Update, while the caller's own instance is
            // left attached as is.
            if (rastreada != null && !ReferenceEquals(rastreada, area))
                _context.Entry(rastreada).State = EntityState.Detached;
            _context.Areas.Update(area);
            await _context.SaveChangesAsync();
            return area;
        }

        public async Task<bool> ExcluirAsync(int id)
        {
            // FindAsync looks in the tracked entities before querying the database. An unknown id
            // returns false without calling SaveChangesAsync.
            var area = await _context.Areas.FindAsync(id);
            if (area == null)
                return false;

            _context.Areas.Remove(area);
            await _context.SaveChangesAsync();
            return true;
        }
    }
}
