/*
 * Declares InAppPurchasePrice, which takes two product id strings and returns a single string.
 */
namespace FentaLia.Interfaces
{
    public interface IInAppPurchaseItems
    {
        string InAppPurchasePrice(string oneMonthProductId, string oneYearProductId);
    }
}
