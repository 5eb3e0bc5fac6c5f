namespace SaleManagement.SaleReturnOrders
{
    /// <summary>
    /// One status entry of a sale return order.
    /// </summary>
    public class ReturnStatus
    {
    }
}
