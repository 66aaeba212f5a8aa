using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Gestao.Models;

namespace Gestao.Scripts
{
    /// <summary>
    /// Creates the minhaempresa table and one default row if they are missing; running it again
    /// changes nothing.
    /// </summary>
    public class CreateMinhaEmpresaTable
    {
        public static void Execute()
        {
            try
            {
                Console.WriteLine("Iniciando criação da tabela MinhaEmpresa...");
                
                string dbPath = MeuDbContext.GetDatabasePath();
                string directory = Path.GetDirectoryName(dbPath);
                
                // Garante que o diretório existe
                if (!Directory.Exists(directory))
                {
                    // SQLite does not create missing folders, so the directory must exist before
                    // the connection opens.
                    Directory.CreateDirectory(directory);
                    Console.WriteLine($"Diretório criado: {directory}");
                }

                Console.WriteLine($"Usando banco em: {dbPath}");
                
                var optionsBuilder = new DbContextOptionsBuilder<MeuDbContext>();
                optionsBuilder.UseSqlite($"Data Source={dbPath}");

                using (var context = new MeuDbContext(optionsBuilder.Options))
                {
                    // Verifica se a tabela já existe
                    context.Database.OpenConnection();
                    var comando = context.Database.GetDbConnection().CreateCommand();
                    comando.CommandText =
                        "SELECT COUNT(*) AS Value FROM sqlite_master WHERE type='table' AND name='minhaempresa'";
                    var tableExists = Convert.ToInt32(comando.ExecuteScalar());

                    // The SQL query aliases the count AS Value because SqlQueryRaw for a scalar
                    // type reads a column with that name.
                    if (tableExists == 0)
                    {
                        // Cria a tabela manualmente
                        string createTableSql = @"
                            CREATE TABLE minhaempresa (
                                id INTEGER PRIMARY KEY AUTOINCREMENT,
                                razao_social TEXT(200) NOT NULL,
                                nome_fantasia TEXT(200) NOT NULL,
                                cnpj TEXT(20),
                                inscricao_estadual TEXT(50),
                                inscricao_municipal TEXT(50),
                                endereco TEXT(200),
                                numero TEXT(10),
                                complemento TEXT(100),
                                bairro TEXT(100),
                                cep TEXT(10),
                                cidade TEXT(100),
                                uf TEXT(2),
                                telefone TEXT(20),
                                telefone2 TEXT(20),
                                email TEXT(100),
                                email2 TEXT(100),
                                site TEXT(200),
                                caminho_logo TEXT(500),
                                data_criacao DATETIME,
                                data_atualizacao DATETIME,
                                observacoes TEXT(1000)
                            );";

                        // Created by raw SQL rather than through the model, so the column names
                        // here must match the entity mapping by hand.
                        context.Database.ExecuteSqlRaw(createTableSql);
                        Console.WriteLine("Tabela 'minhaempresa' criada com sucesso!");
                    }
                    else
                    {
                        Console.WriteLine("Tabela 'minhaempresa' já existe!");
                    }

                    // Verifica se já existe um registro
                    comando.CommandText =
                        "SELECT COUNT(*) AS Value FROM minhaempresa";
                    var registroExiste = Convert.ToInt32(comando.ExecuteScalar());

                    // Inserts explicit id 1 only when the table is empty, so the single company
                    // record always has id 1.
                    if (registroExiste == 0)
                    {
                        // Insere um registro padrão
                        string insertSql = @"
                            INSERT INTO minhaempresa (
                                id, 
                                razao_social, 
                                nome_fantasia, 
                                data_criacao
                            ) VALUES (
                                1, 
                                'Minha Empresa Ltda', 
                                'Minha Empresa', 
                                datetime('now')
                            );";

                        // Only the two NOT NULL name columns and the creation date are filled; all
                        // other fields stay NULL.
                        context.Database.ExecuteSqlRaw(insertSql);
                        Console.WriteLine("Registro padrão inserido com sucesso!");
                    }
                    else
                    {
                        Console.WriteLine("Registro padrão já existe.");
                    }

                    // Lista todas as tabelas para verificar
                    Console.WriteLine("\nTabelas no banco de dados:");
                    // ExecuteSqlRaw discards the rows of this query, so no table names are
                    // printed.
                    context.Database.ExecuteSqlRaw(
                        "SELECT name FROM sqlite_master WHERE type='table'");
                    
                    Console.WriteLine("Operação concluída com sucesso!");
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed and never rethrown.
                Console.WriteLine($"Erro: {ex.Message}");
                Console.WriteLine($"Stack Trace: {ex.StackTrace}");
            }
        }
    }
}
