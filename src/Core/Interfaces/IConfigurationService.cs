/*
 * Declares an async settings contract in which every operation returns a Result: generic key-value
 * reads and writes, a key check, and database settings with a connection test.
 */
using System.Threading.Tasks;
using Gestao.Core.Results;

namespace Gestao.Core.Interfaces
{
/// <summary>
/// Interface para o serviço de configurações
/// </summary>
public interface IConfigurationService
{
Task<Result<T>> GetValueAsync<T>(string key);

Task<Result<bool>> SetValueAsync<T>(string key, T value);

Task<Result<bool>> HasValueAsync(string key);

Task<Result<DatabaseConfig>> GetDatabaseConfigAsync();

Task<Result<bool>> SetDatabaseConfigAsync(DatabaseConfig config);

Task<Result<bool>> TestDatabaseConnectionAsync();
}
}
