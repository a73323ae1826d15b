/*
 * Declares PurchaseProduct, which takes one product id string and returns nothing to callers.
 */
namespace FentaLia.Interfaces
{
    public interface IInAppPurchase
    {
        void PurchaseProduct(string InAppPurchaseProductId);
    }
}
