/*
 * Declares DisplayLength, which takes a string and returns a double that the implementation
 * computes.
 */
namespace FentaLia.Interfaces
{
    public interface ITextDisplayLength
    {
        double DisplayLength(string str);
    }
}
