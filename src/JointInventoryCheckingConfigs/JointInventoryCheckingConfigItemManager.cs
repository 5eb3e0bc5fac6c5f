/*
 * Creates a new config item with a fresh id from the inherited GuidGenerator and returns the
 * unsaved object without awaiting anything.
 */
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace SaleManagement.JointInventoryCheckingConfigs
{
    public class JointInventoryCheckingConfigItemManager : DomainService
    {
        public async Task<JointInventoryCheckingConfigItem> CreateAsync(System.Guid? tenantId, string type, string unit,
            string comment)
        {
            return new JointInventoryCheckingConfigItem(GuidGenerator.Create(), tenantId, type, unit,comment);
        }
    }
}
