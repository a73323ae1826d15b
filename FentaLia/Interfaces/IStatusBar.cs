/*
 * Declares a pair of void methods, one to show the status bar and one to hide it.
 */
namespace FentaLia.Interfaces
{
    public interface IStatusBar
    {
        void ShowStatusBar();
        void HideStatusBar();
    }
}
