/*
 * Domain service for sale return orders that creates new orders with a generated document code and
 * reads or writes tenant-level settings. Creation asks CodeHelper for a code using the shared
 * Redis connection, the tenant id and the AgentHubBusinessType.出库管理_销退单 business type, then passes
 * that code with all order fields to the SaleReturnOrder constructor. The two setting methods
 * delegate to ABP's setting manager, scoped to the current tenant.
 */
using System;
using System.Threading.Tasks;
using SaleManagement.SaleReturnOrders;
using Volo.Abp.Domain.Services;
using AgentHub.Shared.Common;
using StackExchange.Redis;
using Volo.Abp.SettingManagement;

namespace SaleManagement.SaleReturnOrders
{
    public class SaleReturnOrderManager : DomainService
    {
        /// <summary>
        /// Shared Redis connection, used here only to generate order codes.
        /// </summary>
        private readonly IConnectionMultiplexer _connectionMultiplexer;
        private readonly ISettingManager _settingManager;

        public SaleReturnOrderManager(IConnectionMultiplexer connectionMultiplexer, ISettingManager settingManager)
        {
            _connectionMultiplexer = connectionMultiplexer;
            _settingManager = settingManager;
        }


        /// <summary>
        /// 创建
        /// </summary>
        /// <returns></returns>
        public async Task<SaleReturnOrder> CreateAsync(
            Guid? tenantId,
            Guid? saleWarehouseId, string saleWarehouseName,
            Guid? warehouseId, string warehouseName,
            decimal? amount,
            DateTime? deliveryDate, string deliveryAddress, string deliveryLocation, string deliveryContact, string deliveryContactPhone,
            System.Collections.Generic.List<SaleReturnOrderItem> productList,
            System.Collections.Generic.List<SaleReturnOrderItem> acceptanceList,
            System.Collections.Generic.List<ReturnStatus> statusList,
            SaleReturnOrderStatus? status,
            string state,
            System.Collections.Generic.List<string> photoList,
            bool? isEmpty,
            bool? isAudited,
            string accountStatementCode,
            string returnTaskCode,
            SaleReturnOrderWriteOffMethod? writeOffMethod,
            string remark,
            string clientOrderCode)
        {
            // The code is awaited before the constructor runs, so a failure in code generation
            // throws before any order object exists. The argument passed as null sits between
            // writeOffMethod and remark, so that constructor parameter is always null on creation.
            return new SaleReturnOrder(await CodeHelper.GenerateCode(_connectionMultiplexer, tenantId,
                AgentHubBusinessType.出库管理_销退单),
                tenantId, saleWarehouseId, saleWarehouseName, warehouseId, warehouseName, amount, deliveryDate,
                deliveryAddress, deliveryLocation, deliveryContact, deliveryContactPhone,
                productList, acceptanceList, statusList, status, state, photoList, isEmpty, isAudited, accountStatementCode, returnTaskCode, writeOffMethod, null, remark, clientOrderCode);
        }

        /// <summary>
        /// 更新当前租户配置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public async Task UpdateSettingAsync(string name, string value)
        {
            // The third argument is ABP's forceToSet flag, so the value is written for the current
            // tenant even when it equals the value the tenant would otherwise inherit.
            await _settingManager.SetForCurrentTenantAsync(name, value, true);
        }

        /// <summary>
        /// 查询当前租户配置
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public async Task<string> GetSettingAsync(string name)
        {
            // Falls back to the setting's default when the tenant has no value of its own.
            return await _settingManager.GetOrNullForCurrentTenantAsync(name);
        }
    }
}
