namespace SaleManagement.SalesExpenseApplicationOrders
{
    /// <summary>
    /// Supplementary details of an expense application order.
    /// </summary>
    public class ExpenseApplicationSupplementaryItem
    {
    }
}
