using System;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using SaleManagement.Activities;
using SaleManagement.SalesExpenseApplicationOrders;
using SaleManagement.SalesExpensePlans;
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
        context.Services.AddSingleton<IConnectionMultiplexer>(_ =>
            ConnectionMultiplexer.Connect(configuration["Redis:Configuration"] ?? "localhost:6379"));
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
        _application = AbpApplicationFactory.Create<SaleManagementTestModule>();
        _application.Initialize();
    }

    public T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

    public object Get(Type type) => _application.ServiceProvider.GetRequiredService(type);

    public IDisposable ChangeTenant(Guid? tenantId) => Get<ICurrentTenant>().Change(tenantId);

    public void Dispose() => _application.Dispose();
}
