/*
 * Builds new sales orders and reads or writes tenant settings. CreateAsync takes the caller's
 * order fields and adds a code generated through Redis under the SO business type. The order
 * starts in the New status with fixed initial financial values. The two setting methods pass
 * straight through to the setting manager for the current tenant.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AgentHub.Shared.Common;
using StackExchange.Redis;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using Volo.Abp.SettingManagement;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SaleManagement.Activities;
using SaleManagement.SalesOrders.Constants;

namespace SaleManagement.SalesOrders
{

    public class SalesOrderManager : DomainService
    {
        const string SalesOrderPrefix = "XS";
        private readonly IConnectionMultiplexer _connectionMultiplexer;
        private readonly ISettingManager _settingManager;

        public SalesOrderManager(
            ISettingManager settingManager,
            IConnectionMultiplexer connectionMultiplexer)
        {
            _settingManager = settingManager;
            _connectionMultiplexer = connectionMultiplexer;
        }

        /// <summary>
        /// Every new order starts from the same initial state whatever the input: status and state
        /// from SOStatusValue.New, not in exception, a total receivable of zero and null statement
        /// and receivable figures.
        /// </summary>
        public async Task<SalesOrder> CreateAsync(
            Guid? tenantId,
            Guid clientId,
            string clientName,
            string organizationCode,
            DateTime? deliveryDate,
            string deliveryAddress,
            string deliveryLocation,
            string deliveryContact,
            string deliveryContactPhone,
            DateTime? deliveryCompleteDateTime,
            string lastActionBy,
            DateTime? lastActionAt,
            Guid? lineId,
            string lineName,
            string address,
            bool needInvoice,
            bool? isSelfPickUp,
            bool? isUrgent,
            string remark,
            string sourceOrderCode,
            string clientOrderCode,
            List<ActivityItem> activityList,
            decimal? promotionTotalAmount,
            Guid? totalAmountActivityId,
            decimal? promotionTotalDiscount,
            Guid? totalDiscountActivityId,
            decimal? activityTotalAmount,
            decimal? freeAmount,
            decimal? totalAmount,
            bool? isInit
            )
        {
            // The New entry gives both a numeric code, which is cast to the SOStatus enum below,
            // and a separate state value that is passed on as it is.
            var status = SOStatusValue.New.Code;
            var state = SOStatusValue.New.State;
            // The last-action values are passed through unchanged, so a null lastActionBy or
            // lastActionAt stays null on the order.
            var lastActionByNew = lastActionBy;
            var lastActionAtNew = lastActionAt;

            return new SalesOrder(
                tenantId: tenantId,
                code: await CodeHelper.GenerateCode(_connectionMultiplexer, tenantId, AgentHubBusinessType.SO),
                clientId: clientId,
                clientName: clientName,
                organizationCode: organizationCode,
                deliveryDate: deliveryDate,
                deliveryAddress: deliveryAddress,
                deliveryLocation: deliveryLocation,
                deliveryContact: deliveryContact,
                deliveryContactPhone: deliveryContactPhone,
                deliveryCompleteDateTime: deliveryCompleteDateTime,
                status: (SOStatus)status,
                lastActionBy: lastActionByNew,
                lastActionAt: lastActionAtNew,
                state: state,
                isInException: false,
                lineId: lineId,
                lineName: lineName,
                address: address,
                needInvoice: needInvoice,
                totalReceivable: 0,
                accountStatementBalance: null,
                accountStatementTotal: null,
                receivableBalance: null,
                receivableDays: null,
                entryNumber: null,
                isSelfPickUp: isSelfPickUp,
                isUrgent: isUrgent,
                remark: remark,
                sourceOrderCode: sourceOrderCode,
                clientOrderCode: clientOrderCode,
                activityList: activityList,
                promotionTotalAmount: promotionTotalAmount,
                totalAmountActivityId: totalAmountActivityId,
                promotionTotalDiscount: promotionTotalDiscount,
                totalDiscountActivityId: totalDiscountActivityId,
                activityTotalAmount: activityTotalAmount,
                freeAmount: freeAmount,
                totalAmount: totalAmount,
                isInit: isInit
            );
        }

        /// <summary>
        /// The value is written for the current tenant, and the true argument forces ABP's setting
        /// manager to store it even when it equals the value the tenant would inherit anyway.
        /// </summary>
        public async Task UpdateSettingAsync(string name, string value)
        {
            await _settingManager.SetForCurrentTenantAsync(name, value, true);
        }

        /// <summary>
        /// Falls back to the setting's default when the current tenant has no value of its own.
        /// </summary>
        public async Task<string> GetSettingAsync(string name)
        {
            // When neither the tenant nor any fallback has a value, the result is null, so callers
            // must handle a null string.
            return await _settingManager.GetOrNullForCurrentTenantAsync(name);
        }
    }
}
