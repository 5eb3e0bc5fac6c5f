/*
 * Builds new visit plans from caller values with an Id from the inherited GuidGenerator; nothing
 * is awaited or saved, so the task completes synchronously.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace SaleManagement.VisitPlans
{
    public class VisitPlanManager : DomainService
    {
        public async Task<VisitPlan> CreateAsync(Guid? tenantId, Guid? userId, string userName, string organizationCode, DateTime? date)
        {
            return new VisitPlan(GuidGenerator.Create(), tenantId, userId, userName, organizationCode, date);
        }
    }
}
