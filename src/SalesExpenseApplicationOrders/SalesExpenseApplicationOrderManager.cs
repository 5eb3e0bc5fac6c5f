/*
 * Creates sales expense application orders and reads or writes tenant settings. CreateAsync gets a
 * code from CodeHelper over the Redis connection for the given tenant. It then passes that code
 * and all caller-supplied fields to the order's constructor and returns the new order unsaved. The
 * setting methods share ISettingManager and act on the current tenant, not on a tenant passed in.
 */
using AgentHub.Shared.Common;
using JetBrains.Annotations;
using StackExchange.Redis;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;
using Volo.Abp.SettingManagement;

namespace SaleManagement.SalesExpenseApplicationOrders
{
    public class SalesExpenseApplicationOrderManager : DomainService
    {
        /// <summary>
        /// Used only to hand the Redis connection to code generation; this class issues no Redis
        /// commands itself.
        /// </summary>
        private readonly IConnectionMultiplexer _connectionMultiplexer;

        private readonly ISettingManager _settingManager;

        public SalesExpenseApplicationOrderManager(IConnectionMultiplexer connectionMultiplexer, ISettingManager settingManager)
        {
            _connectionMultiplexer = connectionMultiplexer;
            _settingManager = settingManager;
        }
        /// <summary>
        /// Every parameter except the code is forwarded unchanged and in the same order, so adding
        /// a constructor argument means adding it here too.
        /// </summary>
        public async Task<SalesExpenseApplicationOrder> CreateAsync(
Guid? tenantId,
[NotNull] string name,
decimal? totalAmount,
decimal? writeOffTotal,
decimal? writeOffBalance,
decimal? backOffsetAmount,
ApplicationWriteOffMethod? writeOffMethod,
ApplicationOrderType? orderType,
string sourceCode,
[NotNull] string salesExpensePlanCode,
[NotNull] string salesExpensePlanName,
Guid? expenseTypeId,
string expenseTypeName,
bool? createdForDifferenceItem,
Guid? supplierPromiseItemId,
string supplierPromiseItemName,
string advancePayCode,
bool? isAutoCreated,
string accountingPeriod,
string completePeriod,
Guid? auditTemplateId,
string auditTemplateName,
ApplicableUserType? applicableUser,
DateTime? time,
DateTime? startUsageTime,
DateTime? endUsageTime,
SalesExpenseApplicationOrderStatus? status,
string remark)
        {
            Guid? tenantId1 = tenantId;
            // The code is awaited before construction because the order takes it in its
            // constructor.
            string code = await CodeHelper.GenerateCode(this._connectionMultiplexer, tenantId, AgentHubBusinessType.SalesExpenseApplicationOrder);
            return new SalesExpenseApplicationOrder(tenantId1, code, name, totalAmount, writeOffTotal, writeOffBalance, backOffsetAmount, writeOffMethod, orderType, sourceCode, salesExpensePlanCode, salesExpensePlanName, expenseTypeId, expenseTypeName, createdForDifferenceItem, supplierPromiseItemId, supplierPromiseItemName, advancePayCode, isAutoCreated, accountingPeriod, completePeriod, auditTemplateId, auditTemplateName, applicableUser, time, startUsageTime, endUsageTime, status, remark);
        }

        /// <summary>
        /// Falls back to the setting's default when the current tenant has no value of its own.
        /// </summary>
        public async Task<string> GetSettingAsync(string name)
        {
            return await _settingManager.GetOrNullForCurrentTenantAsync(name).ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the current tenant's own value, which GetSettingAsync will then return instead of
        /// the default.
        /// </summary>
        public async Task UpdateSettingAsync(string name,string value)
        {
            await _settingManager.SetForCurrentTenantAsync(name, value).ConfigureAwait(false);
        }
    }
}
