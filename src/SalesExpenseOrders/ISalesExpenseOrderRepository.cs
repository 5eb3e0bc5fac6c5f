/*
 * Declares the storage contract for sales expense orders, each addressed by a nullable tenant id
 * plus a string code. Single-record calls take or return one SalesExpenseOrder, while batch calls
 * wrap their results in OTSBatchReadResult or OTSBatchWriteResult. The two search methods accept
 * the same optional filters. SearchAsync adds skip and take values, and both return a tuple of a
 * long count and the matched list.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SalesExpenseOrders;

public interface ISalesExpenseOrderRepository
{
    /// <summary>
    /// Takes the deleter's id, name and a nullable time along with the key, whereas
    /// HardDeleteManyAsync takes whole entities and no deleter details.
    /// </summary>
    Task DeleteAsync(Guid? tenantId, string code, Guid? deleterId, string deleterName, DateTime? deletionTime);
    Task<SalesExpenseOrder> GetAsync(Guid? tenantId, string code);
    Task<OTSBatchReadResult<SalesExpenseOrder>> GetManyAsync(Guid? tenantId, List<string> codes);
    Task InsertAsync(SalesExpenseOrder salesExpenseOrder);
    Task<OTSBatchWriteResult<SalesExpenseOrder>> InsertManyAsync(IEnumerable<SalesExpenseOrder> salesExpenseOrders);
    /// <summary>
    /// ignoreNullColumns defaults to true here and in UpdateManyAsync, so callers wanting any other
    /// null-column handling must pass false explicitly.
    /// </summary>
    Task UpdateAsync(SalesExpenseOrder salesExpenseOrder, bool ignoreNullColumns = true);
    Task<OTSBatchWriteResult<SalesExpenseOrder>> UpdateManyAsync(IEnumerable<SalesExpenseOrder> salesExpenseOrders, bool ignoreNullColumns = true);
    /// <summary>
    /// Every filter is optional. sTotalAmount and eTotalAmount sit beside the exact totalAmount,
    /// and the creation times likewise come as an s/e pair. skipCount defaults to 0 and
    /// maxResultCount to 10, so a call giving only tenantId asks for the first ten matches.
    /// </summary>
    Task<Tuple<long, List<SalesExpenseOrder>>> SearchAsync(Guid? tenantId, [CanBeNull] List<string> codes = null, [CanBeNull] decimal? totalAmount = null, [CanBeNull] decimal? sTotalAmount = null, [CanBeNull] decimal? eTotalAmount = null, [CanBeNull] string accountingPeriod = null, [CanBeNull] string expenseTypeName = null, [CanBeNull] ExpenseWriteOffMethod? writeOffMethod = null, [CanBeNull] ExpenseOrderType? orderType = null, [CanBeNull] List<string> sourceCodes = null, [CanBeNull] List<SalesExpenseOrderStatus> statuses = null, [CanBeNull] List<SalesExpenseOrderStatus> excludeStatuses = null, [CanBeNull] List<Guid> clientIds = null, [CanBeNull] string organizationCode = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string keyword = null, [CanBeNull] string sorting = null, [CanBeNull] int? skipCount = 0, [CanBeNull] int? maxResultCount = 10);
    /// <summary>
    /// Takes the same filters as SearchAsync but has no skipCount or maxResultCount, and keeps the
    /// same count-plus-list tuple.
    /// </summary>
    Task<Tuple<long, List<SalesExpenseOrder>>> SearchAllAsync(Guid? tenantId, [CanBeNull] List<string> codes = null, [CanBeNull] decimal? totalAmount = null, [CanBeNull] decimal? sTotalAmount = null, [CanBeNull] decimal? eTotalAmount = null, [CanBeNull] string accountingPeriod = null, [CanBeNull] string expenseTypeName = null, [CanBeNull] ExpenseWriteOffMethod? writeOffMethod = null, [CanBeNull] ExpenseOrderType? orderType = null, [CanBeNull] List<string> sourceCodes = null, [CanBeNull] List<SalesExpenseOrderStatus> statuses = null, [CanBeNull] List<SalesExpenseOrderStatus> excludeStatuses = null, [CanBeNull] List<Guid> clientIds = null, [CanBeNull] string organizationCode = null, [CanBeNull] DateTime? sCreationTime = null, [CanBeNull] DateTime? eCreationTime = null, [CanBeNull] string keyword = null, [CanBeNull] string sorting = null);
    Task HardDeleteManyAsync(List<SalesExpenseOrder> salesExpenseOrders);
}
