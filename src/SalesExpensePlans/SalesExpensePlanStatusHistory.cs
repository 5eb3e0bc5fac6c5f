/*
 * History entry for plan status changes, adding nothing to BaseStatusHistory.
 */
using SaleManagement.SalesExpenseApplicationOrders;

namespace SaleManagement.SalesExpensePlans
{
    public class SalesExpensePlanStatusHistory : BaseStatusHistory<SalesExpensePlanStatus>
    {
    }
}
