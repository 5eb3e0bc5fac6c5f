/*
 * Starts the domain module with setting management for the tests, under a Redis connection and
 * three repository interfaces that it registers itself. SaleManagementTestModule supplies those
 * services. SaleManagementFixture creates and initializes one application from it and hands out
 * services from its provider. Each Create helper resolves one manager and calls CreateAsync with
 * fixed arguments, so only the tenant varies, and for return and expense orders the product list
 * or status too. The application lives until the fixture is disposed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using SaleManagement.Activities;
using SaleManagement.SaleReturnOrders;
using SaleManagement.SalesDraftOrders;
using SaleManagement.SalesExpenseApplicationOrders;
using SaleManagement.SalesExpensePlans;
using SaleManagement.SalesIntentionOrders;
using SaleManagement.SalesOrders;
using StackExchange.Redis;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SettingManagement;

namespace SaleManagement.Tests;

/// <summary>
/// Plays the host: hands in the Redis connection (Redis:Configuration, else this machine), the
/// setting store and the repository ports that the managers' constructors take.
/// </summary>
[DependsOn(typeof(SaleManagementDomainModule), typeof(AbpSettingManagementDomainModule))]
public class SaleManagementTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration();
        // The factory runs on first resolve, not at startup, so a Redis server is needed only by
        // tests whose services take IConnectionMultiplexer. An unreachable server then fails that
        // resolve.
        context.Services.AddSingleton<IConnectionMultiplexer>(_ =>
            ConnectionMultiplexer.Connect(configuration["Redis:Configuration"] ?? "localhost:6379"));
        // Each repository is one NSubstitute-made singleton shared by every service in the
        // application. Calls not set up on it return NSubstitute's default values.
        context.Services.AddSingleton(Substitute.For<IActivityRepository>());
        context.Services.AddSingleton(Substitute.For<ISalesExpensePlanRepository>());
        context.Services.AddSingleton(Substitute.For<ISalesExpenseApplicationOrderRepository>());
    }
}

/// <summary>
/// One started application for a test class.
/// </summary>
public sealed class SaleManagementFixture : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    public SaleManagementFixture()
    {
        // Creating and initializing in the constructor means each test class using IClassFixture
        // pays the module startup once, and its tests share the same services.
        _application = AbpApplicationFactory.Create<SaleManagementTestModule>();
        _application.Initialize();
    }

    /// <summary>
    /// GetRequiredService throws when the type is not registered, instead of returning null.
    /// </summary>
    public T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

    public object Get(Type type) => _application.ServiceProvider.GetRequiredService(type);

    /// <summary>
    /// Disposing the returned handle restores the tenant that was current before the change.
    /// </summary>
    public IDisposable ChangeTenant(Guid? tenantId) => Get<ICurrentTenant>().Change(tenantId);

    /// <summary>
    /// Only the tenant id varies here. The 120m amount and every other argument are the same for
    /// every sales order these tests create.
    /// </summary>
    public Task<SalesOrder> CreateSalesOrderAsync(Guid? tenantId) =>
        Get<SalesOrderManager>().CreateAsync(tenantId, Guid.NewGuid(), "client", "org", null, "addr", null,
            "contact", "phone", null, "user", null, null, "line", "address", false, false, false, "remark",
            null, null, null, null, null, null, null, null, null, 120m, false);

    public Task<SalesDraftOrder> CreateSalesDraftOrderAsync(Guid? tenantId) =>
        Get<SalesDraftOrderManager>().CreateAsync(tenantId, Guid.NewGuid(), "client", "org", null, "line",
            "address", null, "delivery", null, "contact", "phone", true, false, false, "remark");

    /// <summary>
    /// Callers pass the product list; the tests in this document pass an empty one.
    /// </summary>
    public Task<SaleReturnOrder> CreateSaleReturnOrderAsync(Guid? tenantId, List<SaleReturnOrderItem> productList) =>
        Get<SaleReturnOrderManager>().CreateAsync(tenantId, null, "sales warehouse", null, "warehouse", 20m,
            null, null, null, null, null, productList, new(), new(), null, "state", new(), false, false, null,
            "task", null, "remark", "client order");

    public Task<SalesIntentionOrder> CreateIntentionOrderAsync(Guid? tenantId) =>
        Get<SalesIntentionOrderManager>().CreateAsync(tenantId, null, "client", "C01", new List<SalesIntentionOrderItem>());

    /// <summary>
    /// The status is passed through, so a test can create an expense application order in any
    /// state, or with none.
    /// </summary>
    public Task<SalesExpenseApplicationOrder> CreateApplicationOrderAsync(Guid? tenantId, SalesExpenseApplicationOrderStatus? status) =>
        Get<SalesExpenseApplicationOrderManager>().CreateAsync(tenantId, "name", 1000m, null, null, null, null,
            null, "source", "plan code", "plan", null, "type", false, null, null, null, false, "2026-01", null,
            null, null, null, null, null, null, status, "remark");

    public void Dispose() => _application.Dispose();
}
