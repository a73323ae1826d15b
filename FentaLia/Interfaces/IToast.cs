/*
 * Declares two void alert methods, short and long, each taking one message string.
 */
namespace FentaLia.Interfaces
{
    public interface IToast
    {
        void ShortAlert(string message);
        void LongAlert(string message);
    }
}
