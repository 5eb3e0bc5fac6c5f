/*
 * Extends ABP's generic IRepository for JointInventoryCheckingConfigItem with tenant-scoped
 * paging, full listing and counting.
 */
using Volo.Abp.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.JointInventoryCheckingConfigs
{
    public interface IJointInventoryCheckingConfigItemRepository : IRepository<JointInventoryCheckingConfigItem, Guid>
    {
        /// <summary>
        /// skipCount and maxResultCount are plain ints here, so callers must supply both.
        /// </summary>
        Task<List<JointInventoryCheckingConfigItem>> GetPagedListAsync(Guid? tenantId, int skipCount, int maxResultCount);
        Task<List<JointInventoryCheckingConfigItem>> GetListAsync(Guid? tenantId);
        Task<long> GetCountAsync(Guid? tenantId);
    }
}
