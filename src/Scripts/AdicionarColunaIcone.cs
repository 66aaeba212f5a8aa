using System;
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Gestao.Models;

namespace Gestao.Scripts
{
    /// <summary>
    /// Adds the Icone column to an existing folder_areas table; safe to run repeatedly because it
    /// checks first.
    /// </summary>
    public class AdicionarColunaIcone
    {
        public static void Executar()
        {
            var dbPath = MeuDbContext.GetDatabasePath();
            var connectionString = $"Data Source={dbPath}";

            try
            {
                using (var connection = new SqliteConnection(connectionString))
                {
                    connection.Open();
                    
                    // Verificar se a coluna já existe
                    var checkCommand = connection.CreateCommand();
                    checkCommand.CommandText = @"
                        SELECT COUNT(*) 
                        FROM pragma_table_info('folder_areas') 
                        WHERE name = 'Icone'";
                    
                    // COUNT(*) comes back from SQLite as a 64-bit integer, hence the cast to long.
                    var exists = (long)checkCommand.ExecuteScalar() > 0;
                    
                    if (!exists)
                    {
                        // Adicionar a coluna Icone
                        var alterCommand = connection.CreateCommand();
                        // Existing rows receive the default icon through the column DEFAULT.
                        alterCommand.CommandText = "ALTER TABLE folder_areas ADD COLUMN Icone VARCHAR(10) DEFAULT '🏢'";
                        alterCommand.ExecuteNonQuery();
                        Console.WriteLine("✅ Coluna 'Icone' adicionada com sucesso à tabela 'folder_areas'!");
                    }
                    else
                    {
                        Console.WriteLine("ℹ️ Coluna 'Icone' já existe na tabela 'folder_areas'.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed, so the caller cannot tell failure from success.
                Console.WriteLine($"❌ Erro ao adicionar coluna: {ex.Message}");
            }
        }
    }
}
