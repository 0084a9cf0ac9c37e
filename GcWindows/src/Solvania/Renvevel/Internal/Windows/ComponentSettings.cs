/*
 * The user-interface component settings that AppearanceSettings.Settings_PropertyChanged receives
 * as its sender; the handler reads nothing from it but its type.
 */
namespace Solvania.Renvevel.Internal.Windows
{
    internal class ComponentSettings
    {
    }
}
