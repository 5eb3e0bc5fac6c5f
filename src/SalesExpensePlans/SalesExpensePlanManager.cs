/*
 * Creates sales expense plans for a tenant. CreateAsync first awaits a code generated through the
 * Redis connection for the tenant and the plan business type, then passes it with the caller's
 * fields to the plan constructor. The returned plan is not saved here, and storing it or setting
 * client and audit data is left to the caller.
 */
using System.Threading.Tasks;
using AgentHub.Shared.Common;
using SaleManagement.SalesExpenseApplicationOrders;
using StackExchange.Redis;
using Volo.Abp.Domain.Services;
using System;

namespace SaleManagement.SalesExpensePlans
{
    public class SalesExpensePlanManager : DomainService
    {
        private readonly ISalesExpensePlanRepository _salesExpensePlanRepository;
        private readonly ISalesExpenseApplicationOrderRepository _salesExpenseApplicationOrderRepository;
        private readonly SalesExpenseApplicationOrderManager _salesExpenseApplicationOrderManager;
        /// <summary>
        /// Passed to CodeHelper.GenerateCode so plan codes come from Redis; the code becomes part
        /// of the plan's primary key together with TenantId.
        /// </summary>
        private readonly IConnectionMultiplexer _connectionMultiplexer;

        public SalesExpensePlanManager(
            ISalesExpensePlanRepository salesExpensePlanRepository,
            ISalesExpenseApplicationOrderRepository salesExpenseApplicationOrderRepository,
            SalesExpenseApplicationOrderManager salesExpenseApplicationOrderManager,
            IConnectionMultiplexer connectionMultiplexer
        )
        {
            _salesExpensePlanRepository = salesExpensePlanRepository;
            _salesExpenseApplicationOrderRepository = salesExpenseApplicationOrderRepository;
            _salesExpenseApplicationOrderManager = salesExpenseApplicationOrderManager;
            _connectionMultiplexer = connectionMultiplexer;
        }

        public async Task<SalesExpensePlan> CreateAsync(
            Guid? tenantId,
            string name,
            decimal? totalAmount,
            int? estimatedPeriods,
            string startPeriod,
            string recentExecutionPeriod,
            string completePeriod,
            Guid? expenseTypeId,
            string expenseTypeName,
            bool? createdForDifferenceItem,
            PlanWriteOffMethod? writeOffMethod,
            PlanType? planType,
            Guid? auditTemplateId,
            SalesExpensePlanStatus? status,
            string remark
            )
        {
            // The awaited code is computed before the constructor runs, so a failure in code
            // generation throws before any plan is built. The status is taken as given and no
            // history entry is recorded.
            return new SalesExpensePlan(
            tenantId,
            await CodeHelper.GenerateCode(_connectionMultiplexer, tenantId, AgentHubBusinessType.SalesExpensePlan),
            name,
            totalAmount,
            estimatedPeriods,
            startPeriod,
            recentExecutionPeriod,
            completePeriod,
            expenseTypeId,
            expenseTypeName,
            createdForDifferenceItem,
            writeOffMethod,
            planType,
            auditTemplateId,
            status,
            remark
            );
        }
    }
}
