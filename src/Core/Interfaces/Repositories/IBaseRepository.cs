/*
 * Declares a generic async repository contract for reference-type entities, with CRUD by integer
 * id, predicate queries and paging, plus three specialised repositories for clients, contracts and
 * NR13 pressure vessels. Each specialised interface inherits every base member and adds lookups by
 * foreign key or business field.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Gestao.Core.Results;
using Gestao.Models;

namespace Gestao.Core.Interfaces.Repositories
{
/// <summary>
/// Interface base para repositórios
/// </summary>
public interface IBaseRepository<T> where T : class
{
Task<T> GetByIdAsync(int id);

Task<List<T>> GetAllAsync();

Task<T> AddAsync(T entity);

Task<T> UpdateAsync(T entity);

Task<bool> DeleteAsync(int id);

/// <summary>
/// Predicates are expression trees rather than delegates, so an implementation can translate them
/// into a query instead of filtering in memory.
/// </summary>
Task<List<T>> FindAsync(Expression<Func<T, bool>> predicate);

Task<T> FirstOrDefaultAsync(Expression<Func<T, bool>> predicate);

Task<bool> ExistsAsync(Expression<Func<T, bool>> predicate);

/// <summary>
/// predicate defaults to null when omitted.
/// </summary>
Task<int> CountAsync(Expression<Func<T, bool>> predicate = null);

Task<PagedResult<T>> GetPagedAsync(
int page,
int pageSize,
Expression<Func<T, bool>> predicate = null);
}

/// <summary>
/// Interface para repositório de clientes
/// </summary>
public interface IClienteRepository : IBaseRepository<Cliente>
{
Task<List<Cliente>> SearchAsync(string term);

Task<Cliente> GetByCnpjAsync(string cnpj);

/// <summary>
/// excludeId is nullable and defaults to null, whereas IPromptRepository uses 0 as its default for
/// the same kind of parameter.
/// </summary>
Task<bool> CnpjExistsAsync(string cnpj, int? excludeId = null);

Task<List<Contrato>> GetContratosAsync(int clienteId);

Task<List<Area>> GetAreasAsync(int clienteId);
}

/// <summary>
/// Interface para repositório de contratos
/// </summary>
public interface IContratoRepository : IBaseRepository<Contrato>
{
Task<List<Contrato>> GetByClienteAsync(int clienteId);

Task<List<Contrato>> GetExpiringAsync(int days);

Task<List<Contrato>> GetByDateRangeAsync(DateTime start, DateTime end);
}

/// <summary>
/// Interface para repositório de inspeções NR13
/// </summary>
public interface INr13Repository : IBaseRepository<Nr13VasosPressao>
{
Task<List<Nr13VasosPressao>> GetAllVasosAsync();

Task<List<Nr13InspecaoExterna>> GetInspectionsByVasoAsync(int vasoId);

/// <summary>
/// Inspections and components are separate entity types, so they get their own add and update
/// methods; the inherited ones only take Nr13VasosPressao.
/// </summary>
Task<Nr13InspecaoExterna> AddInspectionAsync(Nr13InspecaoExterna inspection);

Task<Nr13InspecaoExterna> UpdateInspectionAsync(Nr13InspecaoExterna inspection);

Task<List<Nr13Componente>> GetComponentsByVasoAsync(int vasoId);

Task<Nr13Componente> AddComponentAsync(Nr13Componente component);

Task<Nr13Componente> UpdateComponentAsync(Nr13Componente component);

Task<List<Nr13Fluido>> GetAllFluidosAsync();

Task<List<Nr13Fabricante>> GetAllFabricantesAsync();

Task<List<Nr13TipoVaso>> GetAllTipoVasosAsync();
}
}
