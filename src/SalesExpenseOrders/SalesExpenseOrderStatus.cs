/*
 * Declares an empty enum; default gives 0 and casts give other values.
 */
namespace SaleManagement.SalesExpenseOrders
{
    public enum SalesExpenseOrderStatus
    {
    }
}
