/*
 * Extends the ABP IRepository for SaleOrderView keyed by Guid, so generic repository operations
 * come with it. It adds a list query and a count query that take identical filter parameters.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace SaleManagement.SalesOrderViews;

public interface ISaleOrderViewSelectDBRepository : IRepository<SaleOrderView, Guid>
{
    /// <summary>
    /// Has no sorting, skip or take parameters. statuses and excludestatuses are string lists
    /// rather than enums, and code filters a single value while codes takes a list.
    /// </summary>
    Task<List<SaleOrderView>> GetListAsync(Guid? tenantId, [CanBeNull] string code = null, List<string> codes = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] DateTime? sDeliveryCompleteDateTime = null, [CanBeNull] DateTime? eDeliveryCompleteDateTime = null, [CanBeNull] Guid? clientId = null, List<Guid> brandIds = null, List<string> statuses = null, List<string> excludestatuses = null);
    /// <summary>
    /// Takes the same parameters as GetListAsync, so passing identical arguments to both pairs a
    /// total with its list.
    /// </summary>
    Task<long> GetCountAsync(Guid? tenantId, [CanBeNull] string code = null, List<string> codes = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] DateTime? sDeliveryCompleteDateTime = null, [CanBeNull] DateTime? eDeliveryCompleteDateTime = null, [CanBeNull] Guid? clientId = null, List<Guid> brandIds = null, List<string> statuses = null, List<string> excludestatuses = null);
}
