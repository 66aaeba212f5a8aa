using System.IO;
using Gestao.Forms;
using Gestao.Licensing;
using Gestao.Services;

namespace Gestao.View.configuracao
{
    /// <summary>Log files of the licensing code (LicensingLogger).</summary>
    public class FormLogLicenciamento : FormLogViewer
    {
        public FormLogLicenciamento() : base(Path.GetDirectoryName(LicensingLogger.GetCurrentLogPath()), "Log de Licenciamento") { }
    }

    /// <summary>Log files of the Baserow services (BaserowLogger).</summary>
    public class FormLogBaserow : FormLogViewer
    {
        public FormLogBaserow() : base(Path.GetDirectoryName(BaserowLogger.GetLogFilePath()), "Log do Baserow") { }
    }
}
