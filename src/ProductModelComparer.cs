using System.Collections.Generic;

/// <summary>
/// Orders product models by the name a list shows (DispProductName), then by ModelCode, both
/// ordinal.
/// </summary>
internal sealed class ProductModelComparer : IComparer<ProductModel>
{
    public int Compare(ProductModel a, ProductModel b)
    {
        int result = string.CompareOrdinal(a.DispProductName, b.DispProductName);
        if (result == 0)
        {
            result = string.CompareOrdinal(a.ModelCode, b.ModelCode);
        }
        return result;
    }
}
