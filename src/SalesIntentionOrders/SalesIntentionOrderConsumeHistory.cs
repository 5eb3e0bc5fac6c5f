namespace SaleManagement.SalesIntentionOrders
{
    /// <summary>
    /// One consumption of an intention order.
    /// </summary>
    public class SalesIntentionOrderConsumeHistory
    {
    }
}
