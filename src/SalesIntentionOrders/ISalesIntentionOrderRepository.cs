/*
 * Declares a smaller contract for sales intention orders. It has no batch calls, and its search
 * filters on client, audit and finish flags, and creation time.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SalesIntentionOrders;

public interface ISalesIntentionOrderRepository
{
    Task InsertAsync(SalesIntentionOrder salesIntentionOrder);
    /// <summary>
    /// deletionTime is a non-nullable DateTime here, unlike the expense repositories, so callers
    /// must always supply one.
    /// </summary>
    Task DeleteAsync(Guid? tenantId, string code, Guid? deleterId, string deleterName, DateTime deletionTime);
    /// <summary>
    /// Has no ignoreNullColumns option.
    /// </summary>
    Task UpdateAsync(SalesIntentionOrder salesIntentionOrder);
    Task<SalesIntentionOrder> GetAsync(Guid? tenantId, string code);
    Task<Tuple<long, List<SalesIntentionOrder>>> SearchAsync(Guid? tenantId, [CanBeNull] Guid? clientId = null, [CanBeNull] string clientName = null, [CanBeNull] string clientCode = null, [CanBeNull] bool? isAudited = null, [CanBeNull] bool? isFinished = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string sorting = null, [CanBeNull] int? skipCount = 0, [CanBeNull] int? maxResultCount = 10);
    /// <summary>
    /// Returns a plain list with no count, unlike SearchAsync and the expense repositories'
    /// SearchAllAsync.
    /// </summary>
    Task<List<SalesIntentionOrder>> SearchAllAsync(Guid? tenantId, [CanBeNull] Guid? clientId = null, [CanBeNull] string clientName = null, [CanBeNull] string clientCode = null, [CanBeNull] bool? isAudited = null, [CanBeNull] bool? isFinished = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string sorting = null);
}
