namespace Gestao.Licensing.V2;

/// <summary>
/// Cliente de licença.
/// </summary>
public interface ILicenseClient
{
    Task<ActivationResult> ActivateAsync(string licenseKey, string activationCode, CancellationToken ct = default);
    /// <summary>
    /// Takes no key, unlike CheckAsync below, so the caller does not supply the licence to
    /// validate.
    /// </summary>
    Task<LicenseStatus> ValidateOnStartupAsync(CancellationToken ct = default);
    Task<(bool ok, string message)> DeactivateCurrentMachineAsync(CancellationToken ct = default);

    /// <summary>Consulta/valida uma licença existente no PC.</summary>
    Task<LicenseStatus> CheckAsync(string licenseKey, CancellationToken ct = default);

    /// <summary>
    /// Verifica se o recurso solicitado está habilitado.
    /// </summary>
    /// <param name="featureName">Nome do recurso (ex.: DALMENEX_NR12, CHECKLISTS, ...)</param>
    /// <returns>True quando o recurso está liberado no estado atual; false caso contrário.</returns>
    bool IsFeatureEnabled(string featureName);

    LicenseInfo Current { get; }
}

public interface ILicenseTokenVerifier
{
    /// <summary>
    /// Returns only a boolean, so callers cannot tell why a token failed verification.
    /// </summary>
    bool Verify(SignedLicenseToken token);
}
