/*
 * Declares async storage operations for visit plans, addressed by Guid id within a nullable
 * tenant. They cover writes, a single lookup and a paged search filtered by user, organization
 * code and dates.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace SaleManagement.VisitPlans
{
    public interface IVisitPlanRepository
    {
        Task InsertAsync(VisitPlan visitPlan);

        Task InsertManyAsync(List<VisitPlan> visitPlans);

        /// <summary>
        /// The caller supplies the deleter's id, name and deletion time.
        /// </summary>
        Task DeleteAsync(Guid id, Guid? tenantId, Guid? deleterId, string deleterName, DateTime deletionTime);

        Task<VisitPlan> GetAsync(Guid id, Guid? tenantId);

        /// <summary>
        /// skipCount and maxResultCount default to 0 and 10. The tuple pairs a long with the list
        /// of plans.
        /// </summary>
        Task<Tuple<long, List<VisitPlan>>> SearchAsync(
            Guid? tenantId,
            Guid? userId = null,
            List<Guid> userIds = null,
            string userName = null,
            List<string> userNames = null,
            string organizationCode = null,
            DateTime? date = null,
            DateTime? sDate = null,
            DateTime? eDate = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            string sorting = null,
            int? skipCount = 0,
            int? maxResultCount = 10);

        Task UpdateAsync(VisitPlan visitPlan);
    }
}
