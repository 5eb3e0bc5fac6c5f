namespace SaleManagement.SaleReturnOrders
{
    /// <summary>
    /// A product line of a sale return order.
    /// </summary>
    public class SaleReturnOrderItem
    {
    }
}
