namespace SaleManagement.SalesOrders
{
    /// <summary>
    /// Sales order statuses, numbered in workflow order: later stages compare greater.
    /// </summary>
    public enum SOStatus
    {
        Order_To_Confirm = 1,
        Order_ASN_Begin_Loading = 2
    }
}
