// The host's part and no more: start the module with the setting store, hand in the Redis
// connection, switch to a tenant, then write a setting and create two documents.
using System;
using Microsoft.Extensions.DependencyInjection;
using SaleManagement;
using SaleManagement.SaleReturnOrders;
using SaleManagement.SalesOrders;
using SaleManagement.Settings;
using StackExchange.Redis;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SettingManagement;

// Create runs each module's ConfigureServices, including the Redis registration below, and
// Initialize starts the modules; disposal at the end of the program shuts them down.
using var application = AbpApplicationFactory.Create<SaleManagementExampleModule>();
application.Initialize();
var services = application.ServiceProvider;

// A fresh tenant id, so no setting value is stored for this tenant beforehand.
var tenantId = Guid.NewGuid();
// Everything inside runs as this tenant; disposing the returned object puts back the previous
// tenant, which here is none.
using (services.GetRequiredService<ICurrentTenant>().Change(tenantId))
{
    var salesOrderManager = services.GetRequiredService<SalesOrderManager>();
    const string setting = SaleManagementSettingDefinitionProvider.CLIENT_CASH_RETURN;
    // The read-back below prints 1 for this tenant alone; any other tenant still reads the
    // definition's default.
    await salesOrderManager.UpdateSettingAsync(setting, "1");
    Console.WriteLine($"setting {setting} = {await salesOrderManager.GetSettingAsync(setting)}");

    // Status and State printed below are filled in by the manager, not taken from these arguments.
    var order = await salesOrderManager.CreateAsync(tenantId, Guid.NewGuid(), "Client A", "ORG01",
        DateTime.UtcNow.Date.AddDays(1), "1 Main Street", null, "Li", "13800000000", null, "admin",
        DateTime.UtcNow, null, null, "1 Main Street", false, false, false, null, null, null, null,
        null, null, null, null, null, null, 100m, false);
    Console.WriteLine($"sales order {order.Code}: status {order.Status}, state {order.State}");

    var returnOrder = await services.GetRequiredService<SaleReturnOrderManager>().CreateAsync(tenantId,
        null, null, null, null, 20m, null, null, null, null, null, new(), new(), new(), null, "New",
        new(), false, false, null, null, null, null, null);
    Console.WriteLine($"sale return order {returnOrder.Code}: status {returnOrder.Status}, state {returnOrder.State}");
}

/// <summary>
/// Depending on AbpSettingManagementDomainModule registers SettingManager as the ISettingManager
/// singleton, which keeps values in memory per tenant and name.
/// </summary>
[DependsOn(typeof(SaleManagementDomainModule), typeof(AbpSettingManagementDomainModule))]
public class SaleManagementExampleModule : AbpModule
{
    /// <summary>
    /// Supplies the IConnectionMultiplexer that CodeHelper draws document numbers from.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Redis:Configuration, which the environment overrides as Redis__Configuration.
        var redis = context.Services.GetConfiguration()["Redis:Configuration"] ?? "localhost:6379";
        // Connecting waits until the multiplexer is first resolved; the singleton then shares that
        // one connection.
        context.Services.AddSingleton<IConnectionMultiplexer>(_ => ConnectionMultiplexer.Connect(redis));
    }
}
