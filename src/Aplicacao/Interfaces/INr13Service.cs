/*
 * Declares the NR-13 pressure vessel operations in five groups: vessel CRUD, fluid classification
 * and risk grouping, external inspections, components, and reference lists of fluids,
 * manufacturers and vessel types. Every member returns a Task of a Result wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Models;
using Gestao.Core.Results;

namespace Gestao.Aplicacao.Interfaces;

public interface INr13Service
{
    // CRUD Vasos de Pressão
    Task<Gestao.Core.Results.Result<Nr13VasosPressao>> CreateVasoAsync(Nr13VasosPressao vaso);
    Task<Gestao.Core.Results.Result<Nr13VasosPressao>> UpdateVasoAsync(Nr13VasosPressao vaso);
    Task<Gestao.Core.Results.Result<bool>> DeleteVasoAsync(int id);
    Task<Gestao.Core.Results.Result<Nr13VasosPressao>> GetVasoByIdAsync(int id);
    Task<Gestao.Core.Results.Result<List<Nr13VasosPressao>>> GetAllVasosAsync();
    
    // Fluidos e Classificação
    Task<Gestao.Core.Results.Result<string>> ClassifyFluidAsync(string fluidType);
    /// <summary>
    /// Takes pressure and volume as decimals and yields an integer group; units and ranges are not
    /// fixed by the interface.
    /// </summary>
    Task<Gestao.Core.Results.Result<int>> CalculateRiskGroupAsync(decimal pressure, decimal volume);
    /// <summary>
    /// Its inputs have the same types that ClassifyFluidAsync and CalculateRiskGroupAsync return, a
    /// string class and an int group, so the three calls chain.
    /// </summary>
    Task<Gestao.Core.Results.Result<string>> DetermineCategoryAsync(string fluidClass, int riskGroup);
    
    // Inspeções
    Task<Gestao.Core.Results.Result<List<Nr13InspecaoExterna>>> GetInspectionsAsync(int vasoId);
    /// <summary>
    /// Takes a vessel id and a date and yields an Nr13InspecaoExterna.
    /// </summary>
    Task<Gestao.Core.Results.Result<Nr13InspecaoExterna>> ScheduleInspectionAsync(int vasoId, DateTime date);
    Task<Gestao.Core.Results.Result<bool>> ValidateInspectionAsync(Nr13InspecaoExterna inspection);
    
    // Componentes
    Task<Gestao.Core.Results.Result<List<Nr13Componente>>> GetComponentsAsync(int vasoId);
    Task<Gestao.Core.Results.Result<Nr13Componente>> AddComponentAsync(Nr13Componente component);
    Task<Gestao.Core.Results.Result<Nr13Componente>> UpdateComponentAsync(Nr13Componente component);
    
    // Dados de Referência
    Task<Gestao.Core.Results.Result<List<Nr13Fluido>>> GetAllFluidosAsync();
    Task<Gestao.Core.Results.Result<List<Nr13Fabricante>>> GetAllFabricantesAsync();
    Task<Gestao.Core.Results.Result<List<Nr13TipoVaso>>> GetAllTipoVasosAsync();
}
