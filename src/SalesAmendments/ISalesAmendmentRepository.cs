/*
 * Extends the ABP generic repository for amendments keyed by Guid with a paged list, a count and
 * an unpaged list that share the same optional filters, including an application date range from
 * sApplicationDate to eApplicationDate, a keyword and a product id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace SaleManagement.SalesAmendments
{
    public interface ISalesAmendmentRepository  : IRepository<SalesAmendment, Guid>
    {
        Task<List<SalesAmendment>> GetPagedListAsync(string salesOrderCode = null, SalesAmendmentStatus? amendmentStatus = null,string amendmentReason = null,string remark = null,DateTime? sApplicationDate = null , DateTime? eApplicationDate = null,string sorting = null ,string keyword = null,Guid? productId = null, bool includeDetails = false, int skipCount = 0, int maxResultCount = 10);

        /// <summary>
        /// Takes no sorting, skipCount or maxResultCount, so only the filter arguments must be kept
        /// in line with GetPagedListAsync.
        /// </summary>
        Task<long> GetCountAsync(string salesOrderCode = null, SalesAmendmentStatus? amendmentStatus = null, string amendmentReason = null, string remark = null, DateTime? sApplicationDate = null, DateTime? eApplicationDate = null, string keyword = null, Guid? productId = null, bool includeDetails = false);

        Task<List<SalesAmendment>> GetListAsync(string salesOrderCode = null, SalesAmendmentStatus? amendmentStatus = null, string amendmentReason = null, string remark = null, DateTime? sApplicationDate = null, DateTime? eApplicationDate = null, string sorting = null, string keyword = null, Guid? productId = null, bool includeDetails = false);
    }
}
