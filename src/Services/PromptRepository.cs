using Gestao.Core.Exceptions;
using Gestao.Core.Interfaces;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Gestao.Services
{
    /// <summary>
    /// Prompt data access over the SQLite "prompts" table. Reads are tracked, so the objects the
    /// forms edit are the ones SalvarAsync saves.
    /// </summary>
    public class PromptRepository : IPromptRepository
    {
        private readonly MeuDbContext _context;

        public PromptRepository(MeuDbContext context)
        {
            _context = context;
        }

        public async Task<List<Prompt>> ObterTodosAsync()
        {
            return await _context.Prompts.OrderBy(p => p.Titulo).ToListAsync();
        }

        /// <summary>
        /// Returns null when no row matches the id.
        /// </summary>
        public async Task<Prompt> ObterPorIdAsync(int id)
        {
            return await _context.Prompts.FirstOrDefaultAsync(p => p.Id == id);
        }

        /// <summary>
        /// Trims, validates and stamps the prompt (Prompt.PrepararParaSalvar), refuses a title
        /// another prompt already has, then inserts (Id 0) or updates it.
        /// </summary>
        public async Task<Prompt> SalvarAsync(Prompt prompt)
        {
            prompt.PrepararParaSalvar();

            if (await ExisteTituloAsync(prompt.Titulo, prompt.Id))
            {
                throw new ValidationException(new List<ValidationError>
                {
                    new ValidationError("Titulo", "Já existe um prompt com este título")
                });
            }

            if (prompt.Id == 0)
                _context.Prompts.Add(prompt);
            else
                _context.Prompts.Update(prompt);

            await _context.SaveChangesAsync();
            return prompt;
        }

        public async Task ExcluirAsync(int id)
        {
            var prompt = await _context.Prompts.FirstOrDefaultAsync(p => p.Id == id);
            if (prompt != null)
            {
                _context.Prompts.Remove(prompt);
                await _context.SaveChangesAsync();
            }
        }

        public async Task<bool> ExisteTituloAsync(string titulo, int excluirId = 0)
        {
            return await _context.Prompts.AnyAsync(p => p.Titulo == titulo && p.Id != excluirId);
        }

        /// <summary>
        /// Prompts whose title or text contains the term.
        /// </summary>
        public async Task<List<Prompt>> BuscarAsync(string termo)
        {
            return await _context.Prompts
                .Where(p => p.Titulo.Contains(termo) || p.Texto.Contains(termo))
                .OrderBy(p => p.Titulo)
                .ToListAsync();
        }
    }
}
