/*
 * IActivityRepository declares storage for Activity records keyed by id plus tenant id. It covers
 * single and bulk insert, delete, get, update, a paged filtered search and an unpaged search with
 * the same filters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.Activities
{
    public interface IActivityRepository
    {
        Task InsertAsync(Activity activity);
        /// <summary>
        /// Returns the numbers of inserts that succeeded and failed as a pair.
        /// </summary>
        Task<(int success, int fail)> InsertManyAsync(IEnumerable<Activity> activities);
        /// <summary>
        /// Takes the deleter's id, name and time, matching the Deleter fields on Activity.
        /// </summary>
        Task DeleteAsync(Guid id, Guid? tenantId, Guid? deleterId, string deleterName, DateTime deletionTime);
        Task<Activity> GetAsync(Guid id, Guid? tenantId);
        Task<Activity> UpdateAsync(Activity activity);
        /// <summary>
        /// Returns the total match count together with one page of results, e.g. skipCount 0 and
        /// maxResultCount 10 give the first ten. For the nullable startDate and status, default is
        /// null, the same as the other filters.
        /// </summary>
        Task<Tuple<long, List<Activity>>> SearchAsync(
            Guid? tenantId,
            string name = null,
            DateTime? baseTime = null,
            DateTime? startDate = default,
            DateTime? endDate = null,
            string remark = null,
            bool? isOrder = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            ActivityStatus? status = default,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            List<Guid> excludeIds = null,
            string keyword = null,
            string sorting = null,
            int? skipCount = 0,
            int? maxResultCount = 10);
        /// <summary>
        /// Takes the same filters as SearchAsync but no paging arguments.
        /// </summary>
        Task<Tuple<long, List<Activity>>> SearchAllAsync(
            Guid? tenantId,
            string name = null,
            DateTime? baseTime = null,
            DateTime? startDate = default,
            DateTime? endDate = null,
            string remark = null,
            bool? isOrder = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            ActivityStatus? status = default,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            List<Guid> excludeIds = null,
            string keyword = null,
            string sorting = null);
        /// <summary>
        /// Returns a count rather than an entity, and ActivityManager treats any non-zero value as
        /// a name clash.
        /// </summary>
        Task<long> FindByNameAsync(Guid? tenantId, string name);
    }
}
