/*
 * Declares one parameterless void method, ClearAllCookies, which implementations supply to clear
 * cookies.
 */
namespace FentaLia.Interfaces
{
    public interface IClearCookies
    {
        void ClearAllCookies();
    }
}
