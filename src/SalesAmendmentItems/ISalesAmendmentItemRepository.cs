/*
 * Extends the ABP generic repository for amendment items keyed by Guid with three queries filtered
 * by product, unit, count, batch and amendment id: a paged list, a count with no sorting or
 * paging, and an unpaged sorted list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace SaleManagement.SalesAmendmentItems
{
    public interface ISalesAmendmentItemRepository : IRepository<SalesAmendmentItem, Guid>
    {
        Task<List<SalesAmendmentItem>> GetPagedListAsync(Guid? productId, string unit, decimal? count, string batch, Guid? salesAmendmentId, string sorting, bool includeDetails = false, int skipCount = 0, int maxResultCount = 10);

        Task<long> GetCountAsync(Guid? productId, string unit, decimal? count, string batch, Guid? salesAmendmentId, bool includeDetails = false);

        Task<List<SalesAmendmentItem>> GetListAsync(Guid? productId, string unit, decimal? count, string batch, Guid? salesAmendmentId, string sorting, bool includeDetails = false);
    }
}
