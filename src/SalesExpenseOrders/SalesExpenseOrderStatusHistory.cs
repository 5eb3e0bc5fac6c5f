/*
 * Status history entry for sales expense orders; adds nothing to its base class.
 */
namespace SaleManagement.SalesExpenseOrders;

public class SalesExpenseOrderStatusHistory : BaseStatusHistory<SalesExpenseOrderStatus>
{
    public SalesExpenseOrderStatusHistory()
    {

    }
}
