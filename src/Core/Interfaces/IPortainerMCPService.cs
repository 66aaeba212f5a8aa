/*
 * Declares a disposable contract for listing a management server's environments, users, teams,
 * stacks, tags and settings, and for running Docker or Kubernetes commands; each call returns its
 * data or outcome inside a Result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Gestao.Core.Results;
using Gestao.Models;

namespace Gestao.Core.Interfaces;

/// <summary>
/// Interface para integração com Portainer MCP (Model Context Protocol)
/// </summary>
public interface IPortainerMCPService : IDisposable
{
    Task<Result<List<PortainerEnvironment>>> ListEnvironmentsAsync();
    Task<Result<List<PortainerUser>>> ListUsersAsync();
    Task<Result<List<PortainerTeam>>> ListTeamsAsync();
    Task<Result<List<PortainerStack>>> ListStacksAsync();
    Task<Result<List<PortainerTag>>> ListTagsAsync();
    Task<Result<PortainerSettings>> GetSettingsAsync();
    /// <summary>
    /// A command targets one environment by its integer id; parameters defaults to null when
    /// omitted, and the command output comes back as a string.
    /// </summary>
    Task<Result<string>> ExecuteDockerCommandAsync(int environmentId, string command, Dictionary<string, object> parameters = null);
    Task<Result<string>> ExecuteKubernetesCommandAsync(int environmentId, string command, Dictionary<string, object> parameters = null);
    Task<Result<bool>> TestConnectionAsync();
}
