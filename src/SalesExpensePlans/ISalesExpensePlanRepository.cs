/*
 * Declares the storage contract for sales expense plans, following the same code-keyed shape as
 * the expense order repository. It has single and batch get, insert, update and delete calls, with
 * batch results wrapped in OTSBatchReadResult or OTSBatchWriteResult. Plan searches carry a much
 * wider filter set built around period strings, client details and plan hierarchy fields.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SalesExpensePlans;

public interface ISalesExpensePlanRepository
{
    /// <summary>
    /// deletionTime and deleterId are nullable, so the contract allows a delete without recorded
    /// deleter details.
    /// </summary>
    Task DeleteAsync(Guid? tenantId, string code, Guid? deleterId, string deleterName, DateTime? deletionTime);
    Task<SalesExpensePlan> GetAsync(Guid? tenantId, string code);
    Task<OTSBatchReadResult<SalesExpensePlan>> GetManyAsync(Guid? tenantId, List<string> codes);
    Task InsertAsync(SalesExpensePlan salesExpensePlan);
    Task<OTSBatchWriteResult<SalesExpensePlan>> InsertManyAsync(IEnumerable<SalesExpensePlan> salesExpensePlans);
    /// <summary>
    /// Update calls default ignoreNullColumns to true, matching the expense order repository.
    /// </summary>
    Task UpdateAsync(SalesExpensePlan salesExpensePlan, bool ignoreNullColumns = true);
    Task<OTSBatchWriteResult<SalesExpensePlan>> UpdateManyAsync(IEnumerable<SalesExpensePlan> salesExpensePlans, bool ignoreNullColumns = true);
    /// <summary>
    /// Periods are passed as strings. startPeriod and recentExecutionPeriod each come with s, e and
    /// exclude variants, while completePeriod has only an exact form. Clients can be filtered by an
    /// id list, a name or a code. chain and parentId are single Guids. Paging defaults to skipCount
    /// 0 and maxResultCount 10.
    /// </summary>
    Task<Tuple<long, List<SalesExpensePlan>>> SearchAsync(Guid? tenantId, [CanBeNull] List<string> codes = null, [CanBeNull] string name = null, [CanBeNull] decimal? totalAmount = null, [CanBeNull] decimal? sTotalAmount = null, [CanBeNull] decimal? eTotalAmount = null, [CanBeNull] string startPeriod = null, [CanBeNull] string sStartPeriod = null, [CanBeNull] string eStartPeriod = null, [CanBeNull] string excludeStartPeriod = null, [CanBeNull] string recentExecutionPeriod = null, [CanBeNull] string sRecentExecutionPeriod = null, [CanBeNull] string eRecentExecutionPeriod = null, [CanBeNull] string excludeRecentExecutionPeriod = null, [CanBeNull] string completePeriod = null, [CanBeNull] string expenseTypeName = null, [CanBeNull] bool? createdForDifferenceItem = null, [CanBeNull] PlanWriteOffMethod? writeOffMethod = null, [CanBeNull] PlanType? planType = null, [CanBeNull] List<SalesExpensePlanStatus> statuses = null, [CanBeNull] List<SalesExpensePlanStatus> excludeStatuses = null, [CanBeNull] List<Guid> clientIds = null, [CanBeNull] string clientName = null, [CanBeNull] string clientCode = null, [CanBeNull] Guid? chain = null, [CanBeNull] Guid? parentId = null, [CanBeNull] string organizationCode = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string keyword = null, [CanBeNull] string sorting = null, [CanBeNull] int? skipCount = 0, [CanBeNull] int? maxResultCount = 10);
    /// <summary>
    /// Mirrors SearchAsync's filters without paging parameters and returns the same count-plus-list
    /// tuple.
    /// </summary>
    Task<Tuple<long, List<SalesExpensePlan>>> SearchAllAsync(Guid? tenantId, [CanBeNull] List<string> codes = null, [CanBeNull] string name = null, [CanBeNull] decimal? totalAmount = null, [CanBeNull] decimal? sTotalAmount = null, [CanBeNull] decimal? eTotalAmount = null, [CanBeNull] string startPeriod = null, [CanBeNull] string sStartPeriod = null, [CanBeNull] string eStartPeriod = null, [CanBeNull] string excludeStartPeriod = null, [CanBeNull] string recentExecutionPeriod = null, [CanBeNull] string sRecentExecutionPeriod = null, [CanBeNull] string eRecentExecutionPeriod = null, [CanBeNull] string excludeRecentExecutionPeriod = null, [CanBeNull] string completePeriod = null, [CanBeNull] string expenseTypeName = null, [CanBeNull] bool? createdForDifferenceItem = null, [CanBeNull] PlanWriteOffMethod? writeOffMethod = null, [CanBeNull] PlanType? planType = null, [CanBeNull] List<SalesExpensePlanStatus> statuses = null, [CanBeNull] List<SalesExpensePlanStatus> excludeStatuses = null, [CanBeNull] List<Guid> clientIds = null, [CanBeNull] string clientName = null, [CanBeNull] string clientCode = null, [CanBeNull] Guid? chain = null, [CanBeNull] Guid? parentId = null, [CanBeNull] string organizationCode = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string keyword = null, [CanBeNull] string sorting = null);
    /// <summary>
    /// Takes loaded entities rather than codes, unlike DeleteAsync, which is keyed by tenant and
    /// code.
    /// </summary>
    Task HardDeleteManyAsync(List<SalesExpensePlan> salesExpensePlans);
}
