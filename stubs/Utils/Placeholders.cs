// Stand-ins for DevExpress namespaces that Gestao imports but takes nothing from
// (DevExpress can't be had here): one public type each so the `using` lines compile.
namespace DevExpress.Utils.MVVM { public static class MvvmPlaceholder { } }
namespace DevExpress.Utils.Extensions { public static class ExtensionsPlaceholder { } }
namespace DevExpress.Utils.About { public static class AboutPlaceholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { public static class DXErrorProviderPlaceholder { } }
namespace DevExpress.XtraEditors.ViewInfo { public static class ViewInfoPlaceholder { } }
namespace DevExpress.XtraEditors.Drawing { public static class DrawingPlaceholder { } }
namespace DevExpress.XtraEditors.Filtering { public static class FilteringPlaceholder { } }
namespace DevExpress.LookAndFeel { public static class LookAndFeelPlaceholder { } }
namespace DevExpress.Skins { public static class SkinsPlaceholder { } }
namespace DevExpress.CodeParser { public static class CodeParserPlaceholder { } }

namespace DevExpress.Data.Mask
{
    /// <summary>Names the simple ("000.000.000-00") mask kind in MaskSettings.Set("MaskManagerType", ...).</summary>
    public class SimpleMaskManager { }
}
