/*
 * Builds a new SalesDraftOrder whose code comes from CodeHelper.GenerateCode, which takes the
 * Redis connection, the tenant and the SalesOrderCode business type. Every other value is passed
 * straight to the draft's constructor by name. Each call asks for a fresh code before the draft
 * exists, even when the caller never saves the result.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using StackExchange.Redis;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Services;
using AgentHub.Shared.Common;

namespace SaleManagement.SalesDraftOrders
{
    public class SalesDraftOrderManager : DomainService
    {

        /// <summary>
        /// Injected Redis connection, used here only as an argument to the code generator.
        /// </summary>
        private readonly IConnectionMultiplexer _connectionMultiplexer;

        public SalesDraftOrderManager(IConnectionMultiplexer connectionMultiplexer)
        {
            _connectionMultiplexer = connectionMultiplexer;
        }

        public async Task<SalesDraftOrder> CreateAsync(
            Guid? tenantId,
            Guid? clientId,
            string clientName,
            string organizationCode,
            Guid? lineId,
            string lineName,
            string address,
            DateTime? deliveryDate,
            string deliveryAddress,
            string deliveryLocation,
            string deliveryContact,
            string deliveryContactPhone,
            bool? needInvoice,
            bool? isSelfPickUp,
            bool? isInit,
            string remark

            )
        {
            return new SalesDraftOrder(
                tenantId: tenantId,
                code: await CodeHelper.GenerateCode(_connectionMultiplexer,tenantId,AgentHubBusinessType.SalesOrderCode),
                clientId: clientId,
                clientName: clientName,
                organizationCode: organizationCode,
                lineId: lineId,
                lineName: lineName,
                address: address,
                deliveryDate: deliveryDate,
                deliveryAddress: deliveryAddress,
                deliveryLocation: deliveryLocation,
                deliveryContact: deliveryContact,
                deliveryContactPhone: deliveryContactPhone,
                needInvoice: needInvoice,
                isSelfPickUp:isSelfPickUp,
                isInit: isInit,
                remark: remark);
        }
    }
}
