/*
 * Declares an ABP module that the framework initializes after its dependencies, the DDD domain
 * module and the shared module.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace SaleManagement
{
    [DependsOn(
        typeof(AbpDddDomainModule),
        typeof(SaleManagementDomainSharedModule)
    )]
    public class SaleManagementDomainModule : AbpModule
    {
       
    }
}
