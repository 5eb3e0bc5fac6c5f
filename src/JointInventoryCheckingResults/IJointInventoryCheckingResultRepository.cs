/*
 * Extends ABP's generic IRepository for JointInventoryCheckingResult with filtered queries: a
 * page, a count and a full list over the same set of filters.
 */
using Volo.Abp.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.JointInventoryCheckingResults
{
    public interface IJointInventoryCheckingResultRepository : IRepository<JointInventoryCheckingResult, Guid>
    {
        /// <summary>
        /// Pair this with GetCountAsync, which takes the same filters without sorting and paging,
        /// to get the total behind a page.
        /// </summary>
        Task<List<JointInventoryCheckingResult>> GetPagedListAsync(Guid? tenantId, Guid? userId, string userName, Guid? clientID, List<Guid> clientIds, string clientName, string type,
           DateTime? sCreationTime, DateTime? eCreationTime, DateTime? sLastModificationTime, DateTime? eLastModificationTime, string comment, string sorting, int? skipCount, int? maxResultCount);
        Task<long> GetCountAsync(Guid? tenantId, Guid? userId, string userName, Guid? clientID, List<Guid> clientIds, string clientName, string type,
           DateTime? sCreationTime, DateTime? eCreationTime, DateTime? sLastModificationTime, DateTime? eLastModificationTime, string comment);
        /// <summary>
        /// Takes the same filters as GetCountAsync, but clientID, clientIds and clientName come
        /// before userId and userName, so positional calls must follow this order.
        /// </summary>
        Task<List<JointInventoryCheckingResult>> GetListAsync(Guid? tenantId, Guid? clientID, List<Guid> clientIds, string clientName, Guid? userId, string userName, string type,
            DateTime? sCreationTime, DateTime? eCreationTime, DateTime? sLastModificationTime, DateTime? eLastModificationTime, string comment);
    }
}
