/*
 * Creates intention orders. It asks CodeHelper for a new code through the Redis connection and
 * then builds the entity with the internal constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AgentHub.Shared.Common;
using StackExchange.Redis;
using Volo.Abp;
using Volo.Abp.Domain.Services;

namespace SaleManagement.SalesIntentionOrders
{
    public class SalesIntentionOrderManager : DomainService
    {
        private readonly IConnectionMultiplexer _connectionMultiplexer;

        public SalesIntentionOrderManager(IConnectionMultiplexer connectionMultiplexer)
        {
            _connectionMultiplexer = connectionMultiplexer;
        }

        /// <summary>
        /// The code is generated per tenant under the OS business type through Redis, and the
        /// returned order is only built here, not saved.
        /// </summary>
        public async Task<SalesIntentionOrder> CreateAsync(
            Guid? tenantId, 
            Guid? clientId,
            string clientName,
            string clientCode,
            List<SalesIntentionOrderItem> productList
            )
        {
            return new SalesIntentionOrder(
                tenantId: tenantId,
                code: await CodeHelper.GenerateCode(_connectionMultiplexer, tenantId, AgentHubBusinessType.OS),
                clientId: clientId,
                clientName: clientName,
                clientCode: clientCode,
                productList: productList
                );
        }
    }
}
