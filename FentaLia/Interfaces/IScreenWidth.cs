/*
 * Declares one parameterless method, ScreenWidth, that returns the width as a double value.
 */
namespace FentaLia.Interfaces
{
    public interface IScreenWidth
    {
        double ScreenWidth();
    }
}
