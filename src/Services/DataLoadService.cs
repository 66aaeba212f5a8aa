/*
 * Reads the application's reference data from the database through one injected context and
 * returns it as sorted lists. The six Load methods each return complete rows without change
 * tracking, some with their related client or emitter rows loaded in the same query.
 * LoadLookupDataAsync instead fetches only id and name pairs for clients, responsible people and
 * emitters, and wraps them in a LookupData object. Every method awaits its queries one after
 * another on the shared context, because EF Core does not support concurrent operations on a
 * single context.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Gestao.Services
{
    public class DataLoadService
    {
        /// <summary>
        /// Supplied by the caller and shared by every query in this class.
        /// </summary>
        private readonly MeuDbContext _db;

        public DataLoadService(MeuDbContext db)
        {
            _db = db;
        }

        public async Task<List<Cliente>> LoadClientesAsync()
        {
            // AsNoTracking returns detached entities, so editing them and then calling SaveChanges
            // on the same context does not save those edits unless they are attached first.
            return await _db.Clientes.AsNoTracking().OrderBy(c => c.Razao).ToListAsync();
        }

        public async Task<List<Grd>> LoadGrdsAsync()
        {
            // The Include calls load the client and emitter rows in the same query, so callers can
            // read them from the navigation properties.
            return await _db.Grds.AsNoTracking()
                .Include(g => g.IdClienteNavigation)
                .Include(g => g.IdEmissorNavigation)
                .OrderBy(g => g.Id)
                .ToListAsync();
        }

        public async Task<List<Contrato>> LoadContratosAsync()
        {
            return await _db.Contratos.AsNoTracking()
                .Include(c => c.IdCliNavigation)
                .Include(c => c.IdRcNavigation)
                .OrderBy(c => c.Id)
                .ToListAsync();
        }

        public async Task<List<ResponsavelCliente>> LoadResponsaveisAsync()
        {
            return await _db.ResponsavelClientes.AsNoTracking()
                .Include(r => r.IdCliNavigation)
                .OrderBy(r => r.Nome)
                .ToListAsync();
        }

        public async Task<List<Area>> LoadAreasAsync()
        {
            return await _db.Areas.AsNoTracking()
                .Include(a => a.IdCliNavigation)
                .OrderBy(a => a.Area1)
                .ToListAsync();
        }

        public async Task<List<Profissionai>> LoadProfissionaisAsync()
        {
            return await _db.Profissionais.AsNoTracking()
                .OrderBy(p => p.Nome)
                .ToListAsync();
        }

        public async Task<LookupData> LoadLookupDataAsync()
        {
            // The projection fetches only the Id and Razao columns, and the rows stay in Razao
            // order.
            var clientes = await _db.Clientes.AsNoTracking()
                .OrderBy(c => c.Razao)
                .Select(c => new { c.Id, c.Razao })
                .ToListAsync();

            var responsaveis = await _db.ResponsavelClientes.AsNoTracking()
                .OrderBy(r => r.Nome)
                .Select(r => new { r.Id, r.Nome })
                .ToListAsync();

            var emissores = await _db.Emissors.AsNoTracking()
                .OrderBy(e => e.Nome)
                .Select(e => new { e.Id, e.Nome })
                .ToListAsync();

            // Cast<object> hides the anonymous type, so consumers can reach Id and the name only
            // by property name, for example through reflection or data binding.
            return new LookupData
            {
                Clientes = clientes.Cast<object>().ToList(),
                Responsaveis = responsaveis.Cast<object>().ToList(),
                Emissores = emissores.Cast<object>().ToList()
            };
        }
    }

    /// <summary>
    /// All three lists start empty, so they are never null unless a caller assigns null.
    /// </summary>
    public class LookupData
    {
        public List<object> Clientes { get; set; } = new List<object>();
        public List<object> Responsaveis { get; set; } = new List<object>();
        public List<object> Emissores { get; set; } = new List<object>();
    }
}
