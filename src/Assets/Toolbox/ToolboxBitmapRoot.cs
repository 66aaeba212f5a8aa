/*
 * Empty class with no members, in the toolbox assets namespace.
 */
namespace Gestao.Assets.Toolbox;

public class ToolboxBitmapRoot
{
}
