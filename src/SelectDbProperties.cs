/*
 * Gives a second connection its constant name, plus a static, settable table prefix and a schema
 * that defaults to null.
 */
namespace SaleManagement
{
    public class SelectDbProperties
    {
        public const string ConnectionStringName = "SelectDBQueryService";

        public static string DbTablePrefix { get; set; } = "SelectDBQueryService";

        public static string DbSchema { get; set; } = null;
    }
}
