using Microsoft.Win32;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Gestao.DesignSystem.Configuration
{
    /// <summary>
    /// Tema do Design System.
    /// </summary>
    public enum DesignSystemTheme
    {
        /// <summary>
        /// Light is the zero value, so an unset theme field reads as Light.
        /// </summary>
        Light,
        Dark,
        HighContrast
    }
}
