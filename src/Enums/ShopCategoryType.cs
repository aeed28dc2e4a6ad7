/*
 * Shop category kinds numbered 0 to 2, with None as the default.
 */
namespace SAC.Shared.Enums
{
    public enum ShopCategoryType
    {
        None,
        Vendor,
        Currency
    }
}
