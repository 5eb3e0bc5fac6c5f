/*
 * Registers four ABP settings for sales rules, each defaulting to the string "0" and hidden from
 * clients. The public constants give other code the same name strings to read each setting by.
 */
using Volo.Abp.Settings;
namespace SaleManagement.Settings
{
    public class SaleManagementSettingDefinitionProvider : SettingDefinitionProvider
    {
        public const string LOWER_COST_PRICE_ENABLE_CREATE_SALEORDER_NAME = "LOWER_COST_PRICE_ENABLE_CREATE_SALEORDER";

        public const string CLIENT_CASH_RETURN = "CLIENT_CASH_RETURN";

        public const string SALE_DISABLED_PRODUCT = "SALE_DISABLED_PRODUCT";

        public const string SALERETURN_DISABLED_UPDATEPRICE = "SALERETURN_DISABLED_UPDATEPRICE";

        public override void Define(ISettingDefinitionContext context)
        {
            // Setting isVisibleToClients to false keeps these values out of the settings ABP
            // exposes to front-end clients, so only server-side code reads them.
            context.Add(new SettingDefinition(
                LOWER_COST_PRICE_ENABLE_CREATE_SALEORDER_NAME, "0", isVisibleToClients: false));

            context.Add(new SettingDefinition(
                            CLIENT_CASH_RETURN, "0", isVisibleToClients: false));

            context.Add(new SettingDefinition(
               SALE_DISABLED_PRODUCT, "0", isVisibleToClients: false));

            context.Add(new SettingDefinition(
               SALERETURN_DISABLED_UPDATEPRICE, "0", isVisibleToClients: false));
        }
    }
}
