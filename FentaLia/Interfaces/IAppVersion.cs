/*
 * Declares one parameterless method whose implementation returns the app version as a string.
 */
namespace FentaLia.Interfaces
{
    public interface IAppVersion
    {
        string GetAppVersion();
    }
}
