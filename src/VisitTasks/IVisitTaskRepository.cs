/*
 * Declares the storage contract for visit tasks: single and bulk insert, delete, fetch by id,
 * several filtered searches, and single and bulk update. Every read and delete takes a nullable
 * tenant id alongside its key. The deletion call receives who deleted the task and when from the
 * caller rather than working them out. The three search methods share most filters but differ in
 * paging and in which filters they accept.
 */
using ClientManagement.Clients;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.VisitTasks
{
    public interface IVisitTaskRepository
    {
        Task InsertAsync(VisitTask visitTask);
        Task InsertManyAsync(List<VisitTask> visitTasks);

        /// <summary>
        /// The deleter's id, name and time all come from the caller, so the caller must fill them
        /// in before calling.
        /// </summary>
        Task DeleteAsync(Guid id, Guid? tenantId, Guid? deleterId, string deleterName, DateTime deletionTime);

        Task<VisitTask> GetAsync(Guid id, Guid? tenantId);

        /// <summary>
        /// Each filter parameter defaults to null, so callers pass by name only the filters they
        /// need. If the paging arguments are omitted, skipCount and maxResultCount default to 0 and
        /// 10. The result is a tuple of a long and the list of matching tasks.
        /// </summary>
        Task<Tuple<long, List<VisitTask>>> SearchAsync(Guid? tenantId,
            List<Guid> ids = null,
            Guid? visitPlanId = null,
            Guid? userId = null,
            string userName = null,
            List<Guid> userIds = null,
            DateTime? date = null,
            string organizationCode = null,
            List<string> organizationCodes = null,
            Guid? clientId = null,
            string clientName = null,
            List<Guid> clientIds = null,
            ClientChannel? channel = null,
            VisitTaskStatus? status = null,
            List<VisitTaskStatus> statuses = null,
            VisitTaskStatus? excludeStatus = null,
            List<VisitTaskStatus> excludeStatuses = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantedUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            DateTime? sDate = null,
            DateTime? eDate = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            string sorting = null,
            int? skipCount = 0, int? maxResultCount = 10);

        /// <summary>
        /// Takes the same filters as SearchAsync but has no skipCount or maxResultCount parameters.
        /// </summary>
        Task<Tuple<long, List<VisitTask>>> SearchAllAsync(Guid? tenantId,
            List<Guid> ids = null, Guid? visitPlanId = null, Guid? userId = null, string userName = null,
            List<Guid> userIds = null,
            DateTime? date = null, string organizationCode = null, List<string> organizationCodes = null,
            Guid? clientId = null, string clientName = null, List<Guid> clientIds = null,
            ClientChannel? channel = null,
            VisitTaskStatus? status = null, List<VisitTaskStatus> statuses = null, VisitTaskStatus? excludeStatus = null,
            List<VisitTaskStatus> excludeStatuses = null, bool? addDataFilter = null,
            HashSet<Guid> grantedUsers = null, HashSet<string> leadOrgs = null, HashSet<string> childOrgs = null,
            DateTime? sDate = null, DateTime? eDate = null, DateTime? sCreationTime = null,
            DateTime? eCreationTime = null, string sorting = null);

        //获得没有未到访拜访任务
        Task<Tuple<long, List<VisitTask>>> SearchAllWithoutUnvisitedAsync(Guid? tenantId,
           List<Guid> ids = null, Guid? visitPlanId = null, Guid? userId = null, string userName = null,
           DateTime? date = null, string organizationCode = null, Guid? clientId = null, string clientName = null, List<Guid> clientIds = null, 
           DateTime? sDate = null, DateTime? eDate = null, DateTime? sCreationTime = null,
           DateTime? eCreationTime = null, string sorting = null);

        /// <summary>
        /// Returns a VisitTask, unlike UpdateManyAsync, which returns a bare Task.
        /// </summary>
        Task<VisitTask> UpdateAsync(VisitTask visitTask);
        Task UpdateManyAsync(List<VisitTask> visitTasks);
    }
}
