/*
 * Status history entries for sales expense application orders, typed by their status enum.
 */
namespace SaleManagement.SalesExpenseApplicationOrders
{
    public class SalesExpenseApplicationOrderStatusHistory : BaseStatusHistory<SalesExpenseApplicationOrderStatus>
    {
        public SalesExpenseApplicationOrderStatusHistory()
        {
        }        
    }
}
