/*
 * Six application order statuses, numbered by position from Pending (0) to AntiCompleted (5).
 */
namespace SaleManagement.SalesExpenseApplicationOrders
{
    public enum SalesExpenseApplicationOrderStatus
    {
        Pending,
        Auditing,
        AuditRejected,
        Passed,
        Completed,
        AntiCompleted
    }
}
