namespace SaleManagement.ToDoModels
{
    /// <summary>
    /// An account statement entry set against a sales order.
    /// </summary>
    public class AccountStatementItem
    {
    }
}
