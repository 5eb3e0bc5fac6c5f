/*
 * Five plan statuses, numbered by position from New (0) to InExecution (4).
 */
namespace SaleManagement.SalesExpensePlans
{
    public enum SalesExpensePlanStatus
    {
        New,
        Rejected,
        AuditTrialInitiated,
        InInitiating,
        InExecution
    }
}
