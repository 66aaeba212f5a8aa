namespace Gestao.Licensing.V2;

/// <summary>
/// Estados possíveis da licença (DRARIVIO / Gestão V2).
/// </summary>
public enum LicenseState
{
    /// <summary>
    /// NotActivated is the zero value, so a default LicenseState reads as not activated.
    /// </summary>
    NotActivated,
    Pending,
    Valid,
    Expired,
    Revoked,
    Invalid,
    BlockedNeedsOnline,
    NotConfigured
}
