using System;
using System.IO;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Scripts
{
    public class CriarBancoLimpo
    {
        public static void Executar(string outputPath)
        {
            try
            {
                Console.WriteLine("🔧 Criando banco de dados limpo para distribuição...");
                
                // Caminho da pasta bd
                string bdFolder = Path.Combine(outputPath, "bd");
                if (!Directory.Exists(bdFolder))
                {
                    Directory.CreateDirectory(bdFolder);
                    Console.WriteLine($"📁 Diretório criado: {bdFolder}");
                }
                
                // Caminho do banco
                string dbPath = Path.Combine(bdFolder, "gestao.db");
                
                // Remove banco existente se houver
                if (File.Exists(dbPath))
                {
                    // If another process holds the file open, the delete throws and the rethrow in
                    // the catch ends the run before any new database is made.
                    File.Delete(dbPath);
                    Console.WriteLine("🗑️ Banco antigo removido");
                }
                
                // Cria novo banco vazio
                var optionsBuilder = new DbContextOptionsBuilder<MeuDbContext>();
                optionsBuilder.UseSqlite($"Data Source={dbPath}");
                
                using (var context = new MeuDbContext(optionsBuilder.Options))
                {
                    // Força criação do banco
                    context.Database.EnsureCreated();
                    
                    // Configura WAL mode e pragmas
                    context.Database.ExecuteSqlRaw("PRAGMA journal_mode=WAL;");
                    // journal_mode=WAL is stored in the database file and persists for later
                    // connections, while synchronous and temp_store last only for this connection.
                    // A negative cache_size is in KiB, so -10000 asks for about 10 MB of page
                    // cache on this connection.
                    context.Database.ExecuteSqlRaw("PRAGMA cache_size=-10000;");
                    context.Database.ExecuteSqlRaw("PRAGMA synchronous=NORMAL;");
                    context.Database.ExecuteSqlRaw("PRAGMA temp_store=MEMORY;");
                    
                    Console.WriteLine($"✅ Banco limpo criado com sucesso: {dbPath}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ Erro ao criar banco limpo: {ex.Message}");
                Console.WriteLine($"Stack Trace: {ex.StackTrace}");
                throw;
            }
        }
    }
}
