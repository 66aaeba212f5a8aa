/*
 * Drops and recreates the five folder_* tables that hold a hierarchy of areas, subareas,
 * equipment, components and prompts, discarding all their rows. Executar opens one SQLite
 * connection on the application's database path and passes it to each helper in turn. The drop
 * helper removes child tables before parents, and the create helpers build parents before
 * children, so every REFERENCES clause names a table that already exists. Drop errors are logged
 * per table and skipped, but a create error propagates, is printed by Executar and rethrown.
 */
using System;
using Microsoft.Data.Sqlite;
using Gestao.Models;

namespace Gestao.Scripts
{
    public class RecriarBancoHierarquia
    {
        /// <summary>
        /// Every row in the five tables is lost, because the tables are dropped outright rather
        /// than altered.
        /// </summary>
        public static void Executar()
        {
            var dbPath = MeuDbContext.GetDatabasePath();
            var connectionString = $"Data Source={dbPath}";

            try
            {
                using (var connection = new SqliteConnection(connectionString))
                {
                    connection.Open();
                    
                    Console.WriteLine("🔧 Recriando estrutura do banco de dados...");
                    
                    // Drop tabelas existentes (ordem reversa devido às foreign keys)
                    DroparTabelasExistentes(connection);
                    
                    // Criar tabelas na ordem correta
                    CriarTabelaAreas(connection);
                    // The order matters: subareas refer to areas, equipment to subareas,
                    // components to equipment, and prompts to both equipment and components.
                    CriarTabelaSubareas(connection);
                    CriarTabelaEquipamentos(connection);
                    CriarTabelaComponentes(connection);
                    CriarTabelaPrompts(connection);
                    
                    Console.WriteLine("✅ Banco de dados recriado com sucesso!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ Erro ao recriar banco: {ex.Message}");
                // The rethrow lets a caller see that the schema may be only partly rebuilt, for
                // example with some tables dropped and not yet recreated.
                throw;
            }
        }
        
        /// <summary>
        /// Drops the tables in the order listed, leaf tables first, which is the reverse of the
        /// creation order in Executar.
        /// </summary>
        private static void DroparTabelasExistentes(SqliteConnection connection)
        {
            var tabelas = new[]
            {
                "folder_prompts",
                "folder_componentes", 
                "folder_equipamentos",
                "folder_subareas",
                "folder_areas"
            };
            
            foreach (var tabela in tabelas)
            {
                // A failed drop is only logged, so the loop still tries the remaining tables. A
                // table that survives makes the matching CREATE TABLE fail later, since none of
                // the creates use IF NOT EXISTS.
                try
                {
                    var command = connection.CreateCommand();
                    command.CommandText = $"DROP TABLE IF EXISTS {tabela}";
                    command.ExecuteNonQuery();
                    Console.WriteLine($"🗑️ Tabela {tabela} removida (se existia)");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"⚠️ Aviso ao remover {tabela}: {ex.Message}");
                }
            }
        }
        
        /// <summary>
        /// Top of the hierarchy: areas reference no other table. Ordem and both timestamps get
        /// defaults when an insert leaves them out.
        /// </summary>
        private static void CriarTabelaAreas(SqliteConnection connection)
        {
            var command = connection.CreateCommand();
            command.CommandText = @"
                CREATE TABLE folder_areas (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    Nome VARCHAR(255) NOT NULL,
                    Icone VARCHAR(10) DEFAULT '🏢',
                    Ordem INTEGER DEFAULT 0,
                    DataCriacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    DataModificacao DATETIME DEFAULT CURRENT_TIMESTAMP
                )";
            
            command.ExecuteNonQuery();
            Console.WriteLine("✅ Tabela folder_areas criada");
        }
        
        /// <summary>
        /// Each subarea belongs to an area and may sit under another subarea through the nullable
        /// ParentSubareaId. This gives a tree whose depth is stored explicitly in Nivel; a NULL
        /// parent marks a subarea directly under its area.
        /// </summary>
        private static void CriarTabelaSubareas(SqliteConnection connection)
        {
            var command = connection.CreateCommand();
            command.CommandText = @"
                CREATE TABLE folder_subareas (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    AreaId INTEGER NOT NULL,
                    ParentSubareaId INTEGER NULL,
                    Nome VARCHAR(255) NOT NULL,
                    Nivel INTEGER NOT NULL,
                    Icone VARCHAR(10) DEFAULT '📁',
                    Ordem INTEGER DEFAULT 0,
                    DataCriacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    DataModificacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    FOREIGN KEY (AreaId) REFERENCES folder_areas(Id) ON DELETE CASCADE,
                    FOREIGN KEY (ParentSubareaId) REFERENCES folder_subareas(Id) ON DELETE CASCADE
                )";
            
            command.ExecuteNonQuery();
            Console.WriteLine("✅ Tabela folder_subareas criada");
        }
        
        /// <summary>
        /// Equipment hangs off a subarea only, not directly off an area. ContadorPrompts starts at
        /// 0 and is a plain stored column; the schema does not derive it from folder_prompts.
        /// </summary>
        private static void CriarTabelaEquipamentos(SqliteConnection connection)
        {
            var command = connection.CreateCommand();
            command.CommandText = @"
                CREATE TABLE folder_equipamentos (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    SubareaId INTEGER NOT NULL,
                    Nome VARCHAR(255) NOT NULL,
                    Icone VARCHAR(10) DEFAULT '🔧',
                    ContadorPrompts INTEGER DEFAULT 0,
                    Ordem INTEGER DEFAULT 0,
                    DataCriacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    DataModificacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    FOREIGN KEY (SubareaId) REFERENCES folder_subareas(Id) ON DELETE CASCADE
                )";
            
            command.ExecuteNonQuery();
            Console.WriteLine("✅ Tabela folder_equipamentos criada");
        }
        
        /// <summary>
        /// Components sit below equipment. The ON DELETE CASCADE clauses along the chain mean that
        /// deleting an area removes everything below it whenever SQLite foreign-key enforcement is
        /// on for the connection.
        /// </summary>
        private static void CriarTabelaComponentes(SqliteConnection connection)
        {
            var command = connection.CreateCommand();
            command.CommandText = @"
                CREATE TABLE folder_componentes (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    EquipamentoId INTEGER NOT NULL,
                    Nome VARCHAR(255) NOT NULL,
                    Icone VARCHAR(10) DEFAULT '⚙️',
                    Ordem INTEGER DEFAULT 0,
                    DataCriacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    DataModificacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    FOREIGN KEY (EquipamentoId) REFERENCES folder_equipamentos(Id) ON DELETE CASCADE
                )";
            
            command.ExecuteNonQuery();
            Console.WriteLine("✅ Tabela folder_componentes criada");
        }
        
        /// <summary>
        /// A prompt has two nullable parents, equipment and component, so it can be attached at
        /// either level; the schema itself does not require either one to be set.
        /// </summary>
        private static void CriarTabelaPrompts(SqliteConnection connection)
        {
            var command = connection.CreateCommand();
            command.CommandText = @"
                CREATE TABLE folder_prompts (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    EquipamentoId INTEGER NULL,
                    ComponenteId INTEGER NULL,
                    Nome VARCHAR(255) NOT NULL,
                    Conteudo TEXT,
                    Icone VARCHAR(10) DEFAULT '📊',
                    Ordem INTEGER DEFAULT 0,
                    DataCriacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    DataModificacao DATETIME DEFAULT CURRENT_TIMESTAMP,
                    FOREIGN KEY (EquipamentoId) REFERENCES folder_equipamentos(Id) ON DELETE CASCADE,
                    FOREIGN KEY (ComponenteId) REFERENCES folder_componentes(Id) ON DELETE CASCADE
                )";
            
            command.ExecuteNonQuery();
            Console.WriteLine("✅ Tabela folder_prompts criada");
        }
    }
}
