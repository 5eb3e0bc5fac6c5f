using Volo.Abp.Modularity;

namespace SaleManagement
{
    /// <summary>
    /// The shared module that the domain module depends on; it holds nothing to configure.
    /// </summary>
    public class SaleManagementDomainSharedModule : AbpModule
    {
    }
}
