/*
 * Creates sales expense orders by obtaining a new order code and passing it, together with the
 * caller's values, to the order's public constructor. The code comes from CodeHelper.GenerateCode,
 * which is given the injected Redis connection, the tenant and the sales expense order business
 * type. The new order is only returned and is not stored here.
 */
using AgentHub.Shared.Common;
using StackExchange.Redis;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace SaleManagement.SalesExpenseOrders;

public class SalesExpenseOrderManager : DomainService
{
    private readonly IConnectionMultiplexer _connectionMultiplexer;

    public SalesExpenseOrderManager(IConnectionMultiplexer connectionMultiplexer)
    {
        _connectionMultiplexer = connectionMultiplexer;
    }

    /// <summary>
    /// The code is awaited before the constructor runs, so if generating it fails, no order is
    /// built; every other argument is passed through unchanged.
    /// </summary>
    public async Task<SalesExpenseOrder> CreateAsync(Guid? tenantId, ExpenseWriteOffMethod? writeOffMethod, ExpenseOrderType? orderType, string salesExpensePlanCode, string salesExpensePlanName
        , List<SalesExpenseOrderItem> salesExpenseOrderItems, Guid? cashAccountId, string cashAccountName, bool? isAutoCreated
        , string accountingPeriod, Guid? auditTemplateId, SalesExpenseOrderStatus? status
        , Guid? clientId, string clientName, Guid? ownerId, string ownerName
        , string province, string city, string district, string street, string adCode, string area
        , List<int> visits, string organizationCode, string remark)
    {
        return new SalesExpenseOrder(tenantId
            , await CodeHelper.GenerateCode(_connectionMultiplexer, tenantId, AgentHubBusinessType.SALES_EXPENSE_ORDER)
            , writeOffMethod, orderType, salesExpensePlanCode, salesExpensePlanName, salesExpenseOrderItems
            , cashAccountId, cashAccountName, isAutoCreated, accountingPeriod, auditTemplateId, status
            , clientId, clientName, ownerId, ownerName, province, city, district, street, adCode, area, visits, organizationCode, remark);
    }
}
