/*
 * Declares the constant group name used for this module's settings.
 */
using Volo.Abp.Settings;
namespace SaleManagement.Settings
{
    public static class SaleManagementSettings
    {
        public const string GroupName = "SaleManagement";
    }
}
