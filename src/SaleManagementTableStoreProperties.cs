/*
 * Holds one constant configuration name, the only member of the class.
 */
namespace SaleManagement
{
    public class SaleManagementTableStoreProperties
    {
        public const string ConfigurationName = "SaleManagement";
    }
}
