/*
 * Creates an unsaved JointInventoryCheckingResult with a fresh id from the inherited GuidGenerator
 * and passes every other argument through unchanged. checkingTime lands in CheckingTime, and a
 * null count becomes 0 through the entity's setter.
 */
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace SaleManagement.JointInventoryCheckingResults
{
    public class JointInventoryCheckingResultManager : DomainService
    {
        public async Task<JointInventoryCheckingResult> CreateAsync(
            System.Guid? tenantId,
            string tenantName,
            System.Guid? clientID,
            string clientName,
            System.Guid? userId,
            string userName, string type, decimal? count, string unit,
            System.DateTime? checkingTime,
            string comment
        )
        {
            return new JointInventoryCheckingResult(
                GuidGenerator.Create(),
                tenantId,
                tenantName,
                clientID,
                clientName,
                userId,
                userName, type, count, unit,
                checkingTime,
                comment
            );
        }
    }
}
