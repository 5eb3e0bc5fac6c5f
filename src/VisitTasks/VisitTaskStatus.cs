/*
 * An enum without named members, so only its default 0 exists unnamed.
 */
namespace SaleManagement.VisitTasks
{
    public enum VisitTaskStatus
    {
    }
}
