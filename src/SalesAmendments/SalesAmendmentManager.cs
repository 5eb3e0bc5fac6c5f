/*
 * Builds a SalesAmendment with an id from ABP's GuidGenerator. Saving it, setting its application
 * date and adding items are left to the caller.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;

namespace SaleManagement.SalesAmendments
{
    public class SalesAmendmentManager : DomainService
    {
        public async Task<SalesAmendment> CreateAsync(
            Guid? tenantId,
            string salesOrderCode,
            SalesAmendmentStatus amendmentStatus,
            string amendmentReason,
            string remark)
        {
            // Nothing is awaited, so the task has already completed when it is returned.
            return new SalesAmendment(
                GuidGenerator.Create(),
                tenantId,
                salesOrderCode,
                amendmentStatus,
                amendmentReason,
                remark
            );
        }

    }
}
