namespace Amazon_Bulk_Phones_Validator
{
    /// <summary>
    /// The product's name as the namespace spells it; it names the licence files' folder and,
    /// as a slug, the product on the licence server.
    /// </summary>
    public static class ProductInfo
    {
        public static string GetProductName()
        {
            return typeof(ProductInfo).Namespace.Replace('_', ' ');
        }
        public static string GetProductSlug()
        {
            return GetProductName().ToLower().Replace(' ', '-');
        }
    }
}
