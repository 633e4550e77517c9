public static class ProductLinks
{
    /// <summary>
    /// Always returns the same fixed address.
    /// </summary>
    public static string GetPurchasePage()
    {
        return @"http://www.recorder-vendor.example/projects/tapedeck/purchase";
    }
}
