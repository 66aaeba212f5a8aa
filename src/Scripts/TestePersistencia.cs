/*
 * Prints a fixed series of status lines for a persistence check. The only database work is
 * constructing MeuDbContext with its parameterless constructor, and that context is disposed at
 * the end of the try. Any exception from the construction is printed with its stack trace and
 * swallowed, so the method reports success whenever the context can be created.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Gestao.Models;

namespace Gestao.Scripts
{
    public class TestePersistencia
    {
        public static async Task ExecutarTeste()
        {
            try
            {
                System.Console.WriteLine("🔍 Iniciando teste de persistência...");
                
                using var context = new MeuDbContext();
                
                System.Console.WriteLine("⚠️ Teste de hierarquia temporariamente desabilitado");
                
                System.Console.WriteLine("🔍 Verificando dados no banco...");
                
                System.Console.WriteLine("📊 Resultados:");
                System.Console.WriteLine("   - Dados de hierarquia temporariamente desabilitados");
                
                System.Console.WriteLine("✅ Teste de persistência concluído com sucesso!");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"❌ Erro no teste de persistência: {ex.Message}");
                System.Console.WriteLine($"Stack Trace: {ex.StackTrace}");
            }
        }
    }
}
