using System;

namespace Gestao.Core.Interfaces
{
/// <summary>
/// Interface para o serviço de logging
/// </summary>
public interface ILogger
{
void LogInfo(string message, object data = null);

void LogWarning(string message, object data = null);

/// <summary>
/// Only the error and critical levels accept an exception; info and warning take data alone.
/// </summary>
void LogError(string message, Exception ex = null, object data = null);

void LogCritical(string message, Exception ex = null, object data = null);
}
}
