/*
 * ActivityManager builds new Activity objects after checking that the name is not already used
 * within the tenant.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using Volo.Abp.MultiTenancy;

namespace SaleManagement.Activities
{
    public class ActivityManager : DomainService
    {
        private readonly IActivityRepository _activityRepository;
        public ActivityManager(IActivityRepository activityRepository)
        {
            _activityRepository = activityRepository;
        }

        /// <summary>
        /// Returns the Activity without saving it, so the caller must still pass it to the
        /// repository's InsertAsync. The Id comes from ABP's GuidGenerator.
        /// </summary>
        public async Task<Activity> CreateAsync(Guid? tenantId, string name, DateTime? startDate, DateTime? endDate, string remark, bool isOrder, ActivityExpress express, List<Guid> clientIds, ActivityStatus? status, Guid? auditorId, string auditorName)
        {

            var existing = await _activityRepository.FindByNameAsync(tenantId, name);
            // FindByNameAsync returns a count, so any match, such as a count of 1, rejects the
            // name with a BusinessException.
            if (existing != 0)
            {
                throw new BusinessException("This name is already existed");
            }
            return new Activity(GuidGenerator.Create(), tenantId, name, startDate, endDate, remark, isOrder, express, clientIds,  status, auditorId, auditorName);
        }
    }
}
