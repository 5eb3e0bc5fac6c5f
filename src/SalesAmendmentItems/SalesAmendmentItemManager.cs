/*
 * Builds a new SalesAmendmentItem with an id from ABP's GuidGenerator. It does not save the entity
 * or check the inputs, so persisting it is left to the caller.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;

namespace SaleManagement.SalesAmendmentItems
{
    public class SalesAmendmentItemManager : DomainService
    {
        public async Task<SalesAmendmentItem> CreateAsync(
            Guid? tenantId,
            Guid productId,
            string productName,
            string unit,
            decimal count,
            string batch,
            Guid salesAmendmentId)
        {
            // Nothing is awaited, so the returned task has already completed when the method
            // returns.
            return new SalesAmendmentItem(
                GuidGenerator.Create(),
                tenantId,
                productId,
                productName,
                unit,
                count,
                batch,
                salesAmendmentId
            );
        }

    }
}
