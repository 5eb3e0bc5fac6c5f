namespace SaleManagement.SalesExpenseApplicationOrders
{
    /// <summary>
    /// A product line of a price-supplement application order.
    /// </summary>
    public class SupplementPriceProductItem
    {
    }
}
