/*
 * Supplies a constant connection string name plus a static, settable table prefix and schema; the
 * schema stays null unless assigned.
 */
namespace SaleManagement
{
    public static class SaleManagementDbProperties
    {
        public const string ConnectionStringName = "SaleManagement";

        public static string DbTablePrefix { get; set; } = "SaleManagement";

        public static string DbSchema { get; set; } = null;
    }
}
