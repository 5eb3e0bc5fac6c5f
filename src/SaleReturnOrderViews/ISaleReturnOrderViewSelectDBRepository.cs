/*
 * Extends ABP's generic IRepository for SaleReturnOrderView with an unpaged filtered list and a
 * matching count, where every filter is optional.
 */
using Volo.Abp.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SaleReturnOrderViews
{
    public interface ISaleReturnOrderViewSelectDBRepository : IRepository<SaleReturnOrderView, Guid>
    {
        /// <summary>
        /// Takes no paging or sorting arguments, only filters.
        /// </summary>
        Task<List<SaleReturnOrderView>> GetListAsync(
            Guid? tenantId,
            string code = null,
            List<string> codes = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? sAuditTime = null,
            DateTime? EAuditTime = null,
            bool? isAudit = null,
            Guid? clientId = null,
            List<Guid> brandIds = null,
            List<string> statuses = null);
        /// <summary>
        /// Takes the same filters as GetListAsync. The audit end parameter is named eAuditTime here
        /// but EAuditTime there, which matters when calling with named arguments.
        /// </summary>
        Task<long> GetCountAsync(
            Guid? tenantId,
            string code = null,
            List<string> codes = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? sAuditTime = null,
            DateTime? eAuditTime = null,
            bool? isAudit = null,
            Guid? clientId = null,
            List<Guid> brandIds = null,
            List<string> statuses = null);
    }
}
