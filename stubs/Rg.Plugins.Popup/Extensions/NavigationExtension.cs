// Stand-in for Rg.Plugins.Popup.Extensions: the app imports the namespace and uses nothing from it.
namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
    }
}
