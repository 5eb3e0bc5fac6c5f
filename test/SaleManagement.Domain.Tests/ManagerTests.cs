/*
 * Resolves each domain manager from the fixture's started module and checks what its create and
 * setting methods produce. Setting tests run inside tenant scopes from the fixture, because values
 * are stored per tenant and name and an unset value falls back to the definition's default. Code
 * tests rely on numbering kept per tenant and business type, so fresh tenant ids give fresh
 * sequences. Creation tests pass fixed arguments and check that they come back on the entity,
 * along with the values the managers fill in themselves, such as status, totals and new ids. The
 * activity tests steer a substituted repository to test name uniqueness.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NSubstitute;
using SaleManagement.Activities;
using SaleManagement.ExpenseTypes;
using SaleManagement.JointInventoryCheckingConfigs;
using SaleManagement.JointInventoryCheckingResults;
using SaleManagement.SaleReturnOrders;
using SaleManagement.SalesAmendmentItems;
using SaleManagement.SalesAmendments;
using SaleManagement.SalesDraftOrders;
using SaleManagement.SalesExpenseApplicationOrders;
using SaleManagement.SalesExpenseOrders;
using SaleManagement.SalesExpensePlans;
using SaleManagement.SalesIntentionOrders;
using SaleManagement.SalesOrders;
using SaleManagement.SalesOrders.Constants;
using SaleManagement.Settings;
using SaleManagement.VisitPlans;
using SaleManagement.VisitTasks;
using Volo.Abp;
using Xunit;

namespace SaleManagement.Tests;

/// <summary>
/// Jobs 1 to 6, through the managers as the started module resolves them.
/// </summary>
public class ManagerTests : IClassFixture<SaleManagementFixture>
{
    /// <summary>
    /// Created once by xUnit and shared by all tests of this class, so state it holds persists
    /// between tests; the tests use fresh tenant ids to stay apart.
    /// </summary>
    private readonly SaleManagementFixture _fixture;

    public ManagerTests(SaleManagementFixture fixture) => _fixture = fixture;

    /// <summary>
    /// Fifteen manager types, each resolved by the theory below.
    /// </summary>
    public static TheoryData<Type> Managers => new()
    {
        typeof(SalesOrderManager), typeof(SalesDraftOrderManager), typeof(SaleReturnOrderManager),
        typeof(SalesIntentionOrderManager), typeof(SalesExpensePlanManager),
        typeof(SalesExpenseApplicationOrderManager), typeof(SalesExpenseOrderManager),
        typeof(ExpenseTypeManager), typeof(JointInventoryCheckingConfigItemManager),
        typeof(JointInventoryCheckingResultManager), typeof(SalesAmendmentManager),
        typeof(SalesAmendmentItemManager), typeof(VisitPlanManager), typeof(VisitTaskManager),
        typeof(ActivityManager)
    };

    [Theory]
    [MemberData(nameof(Managers))]
    public void Manager_resolves_from_the_started_module(Type manager)
    {
        // Assert.IsType demands the exact type, so a registered subclass or proxy would fail.
        Assert.IsType(manager, _fixture.Get(manager));
    }

    /// <summary>
    /// The three managers whose setting methods are tested.
    /// </summary>
    public static TheoryData<string> SettingManagers => new()
    {
        nameof(SalesOrderManager), nameof(SaleReturnOrderManager), nameof(SalesExpenseApplicationOrderManager)
    };

    /// <summary>
    /// Maps a manager name to its update and read delegates; the discard arm takes every name but
    /// the first two, so it serves SalesExpenseApplicationOrderManager.
    /// </summary>
    private (Func<string, string, Task> Update, Func<string, Task<string>> Get) Settings(string manager) => manager switch
    {
        nameof(SalesOrderManager) => (_fixture.Get<SalesOrderManager>().UpdateSettingAsync, _fixture.Get<SalesOrderManager>().GetSettingAsync),
        nameof(SaleReturnOrderManager) => (_fixture.Get<SaleReturnOrderManager>().UpdateSettingAsync, _fixture.Get<SaleReturnOrderManager>().GetSettingAsync),
        _ => (_fixture.Get<SalesExpenseApplicationOrderManager>().UpdateSettingAsync, _fixture.Get<SalesExpenseApplicationOrderManager>().GetSettingAsync)
    };

    [Theory]
    [MemberData(nameof(SettingManagers))]
    public async Task Setting_written_for_a_tenant_is_read_by_that_tenant_alone(string manager)
    {
        var (update, get) = Settings(manager);
        const string name = SaleManagementSettingDefinitionProvider.SALE_DISABLED_PRODUCT;
        // A brand-new tenant, so no value of this name is stored for it beforehand.
        using (_fixture.ChangeTenant(Guid.NewGuid()))
        {
            // SettingManager removes a value equal to the default unless forced; "1" differs from
            // the default "0", so it is stored for this tenant.
            await update(name, "1");
            Assert.Equal("1", await get(name));
        }
        using (_fixture.ChangeTenant(Guid.NewGuid()))
        {
            // The second tenant has no stored value, so the read falls back to the definition's
            // default "0".
            Assert.Equal("0", await get(name));
        }
    }

    [Theory]
    [MemberData(nameof(SettingManagers))]
    public async Task Setting_that_no_provider_defines_is_refused(string manager)
    {
        var (update, get) = Settings(manager);
        // SettingManager.GetDefinition throws AbpException for a name no provider added, on writes
        // and reads alike.
        await Assert.ThrowsAsync<AbpException>(() => update("NO_SUCH_SETTING", "1"));
        await Assert.ThrowsAsync<AbpException>(() => get("NO_SUCH_SETTING"));
    }

    [Fact]
    public async Task Four_switches_are_defined_with_default_0()
    {
        var manager = _fixture.Get<SalesOrderManager>();
        using (_fixture.ChangeTenant(Guid.NewGuid()))
        {
            // The four names the provider defines; each reads "0" for a tenant that has set
            // nothing.
            foreach (var name in new[]
            {
                SaleManagementSettingDefinitionProvider.LOWER_COST_PRICE_ENABLE_CREATE_SALEORDER_NAME,
                SaleManagementSettingDefinitionProvider.CLIENT_CASH_RETURN,
                SaleManagementSettingDefinitionProvider.SALE_DISABLED_PRODUCT,
                SaleManagementSettingDefinitionProvider.SALERETURN_DISABLED_UPDATEPRICE
            })
            {
                Assert.Equal("0", await manager.GetSettingAsync(name));
            }
        }
    }

    [Fact]
    public async Task Codes_of_one_tenant_and_business_type_never_repeat()
    {
        // Runs once for a new tenant and once for the host; CodeHelper keys a null tenant as host,
        // so the host has its own sequence too.
        foreach (var tenantId in new[] { Guid.NewGuid(), (Guid?)null })
        {
            var first = await _fixture.CreateIntentionOrderAsync(tenantId);
            var second = await _fixture.CreateIntentionOrderAsync(tenantId);
            Assert.False(string.IsNullOrEmpty(first.Code));
            // Two draws from one counter give consecutive numbers, so the codes differ.
            Assert.NotEqual(first.Code, second.Code);
        }
    }

    [Fact]
    public async Task Each_tenant_and_business_type_keeps_its_own_sequence()
    {
        var tenantA = Guid.NewGuid();
        // The sales order has its own business type, so it must not advance tenant A's intention
        // order counter.
        await _fixture.CreateSalesOrderAsync(tenantA);
        await _fixture.CreateIntentionOrderAsync(tenantA);
        var secondOfA = await _fixture.CreateIntentionOrderAsync(tenantA);

        var tenantB = Guid.NewGuid();
        await _fixture.CreateIntentionOrderAsync(tenantB);
        var secondOfB = await _fixture.CreateIntentionOrderAsync(tenantB);

        // Both are the second draw of a fresh counter, so both numbers are 2; CodeHelper's format
        // holds only the business type and that number, so the codes are equal.
        Assert.Equal(secondOfA.Code, secondOfB.Code);
    }

    [Fact]
    public async Task Sales_order_manager_creates_a_new_order_awaiting_confirmation()
    {
        var tenantId = Guid.NewGuid();
        var order = await _fixture.CreateSalesOrderAsync(tenantId);

        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal("client", order.ClientName);
        // SOStatusValue.New's numeric code cast to SOStatus is Order_To_Confirm (1); the next line
        // checks the same through the enum directly.
        Assert.Equal((SOStatus)SOStatusValue.New.Code, order.Status);
        Assert.Equal(SOStatus.Order_To_Confirm, order.Status);
        // State carries the string of the same status value, "New".
        Assert.Equal(SOStatusValue.New.State, order.State);
        // The 120 comes from the fixture's arguments, and the receivable starts at 0.
        Assert.Equal(120m, order.TotalAmount);
        Assert.Equal(0m, order.TotalReceivable);
        Assert.False(order.IsInException);
        // A new order is not in exception and has not been printed.
        Assert.Equal(0, order.PrintCount);
    }

    [Fact]
    public async Task Sales_draft_order_manager_creates_a_draft_order()
    {
        var tenantId = Guid.NewGuid();
        var order = await _fixture.CreateSalesDraftOrderAsync(tenantId);

        Assert.False(string.IsNullOrEmpty(order.Code));
        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal("client", order.ClientName);
        Assert.Equal("delivery", order.DeliveryAddress);
        Assert.Equal("remark", order.Remark);
        // The fixture passes no product lines, so the draft's list is empty rather than null.
        Assert.Empty(order.SalesDraftProductList);
    }

    [Fact]
    public async Task Sale_return_order_manager_creates_a_return_order()
    {
        var tenantId = Guid.NewGuid();
        var productList = new List<SaleReturnOrderItem> { new() };
        var order = await _fixture.CreateSaleReturnOrderAsync(tenantId, productList);

        Assert.False(string.IsNullOrEmpty(order.Code));
        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal(20m, order.Amount);
        // The order keeps the caller's list instance itself, so later changes to productList show
        // through it.
        Assert.Same(productList, order.ProductList);
        Assert.Equal("task", order.ReturnTaskCode);
        Assert.Equal("client order", order.ClientOrderCode);
        // No receivable balance is set at creation.
        Assert.Null(order.ReceivableBalance);
    }

    [Fact]
    public async Task Sales_intention_order_manager_creates_an_intention_order()
    {
        var tenantId = Guid.NewGuid();
        var order = await _fixture.CreateIntentionOrderAsync(tenantId);

        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal("C01", order.ClientCode);
        Assert.Empty(order.ProductList);
    }

    [Fact]
    public async Task Sales_expense_plan_manager_creates_a_plan()
    {
        var tenantId = Guid.NewGuid();
        var plan = await _fixture.Get<SalesExpensePlanManager>().CreateAsync(tenantId, "plan", 500m, 3, "2026-01",
            null, "2026-03", null, "type", false, null, null, null, SalesExpensePlanStatus.New, "remark");

        Assert.False(string.IsNullOrEmpty(plan.Code));
        Assert.Equal(tenantId, plan.TenantId);
        Assert.Equal("plan", plan.Name);
        Assert.Equal(500m, plan.TotalAmount);
        // The completion period is the seventh argument, "2026-03".
        Assert.Equal("2026-03", plan.CompletePeriod);
        Assert.Equal(SalesExpensePlanStatus.New, plan.Status);
    }

    [Fact]
    public async Task Sales_expense_application_order_manager_creates_an_application_order()
    {
        var tenantId = Guid.NewGuid();
        var order = await _fixture.CreateApplicationOrderAsync(tenantId, SalesExpenseApplicationOrderStatus.Pending);

        Assert.False(string.IsNullOrEmpty(order.Code));
        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal("plan code", order.SalesExpensePlanCode);
        // With no write-off records the whole 1000 remains as balance and the written-off total is
        // 0.
        Assert.Equal(1000m, order.WriteOffBalance);
        Assert.Equal(0m, order.WriteOffTotal);
        Assert.Equal(SalesExpenseApplicationOrderStatus.Pending, order.Status);
    }

    [Fact]
    public async Task Sales_expense_order_manager_creates_an_order_with_the_total_of_its_lines()
    {
        var tenantId = Guid.NewGuid();
        // Lines of 120.50 and 79.50 add up to exactly 200.00, the total the manager must compute;
        // decimal keeps the cents exact.
        var items = new List<SalesExpenseOrderItem> { new() { Amount = 120.50m }, new() { Amount = 79.50m } };
        var order = await _fixture.Get<SalesExpenseOrderManager>().CreateAsync(tenantId, null, null, "plan code",
            "plan", items, null, null, false, "2026-01", null, null, null, "client", null, null, null, null,
            null, null, null, null, null, "org", "remark");

        Assert.False(string.IsNullOrEmpty(order.Code));
        Assert.Equal(tenantId, order.TenantId);
        Assert.Equal("client", order.ClientName);
        Assert.Equal(200m, order.TotalAmount);
    }

    [Fact]
    public async Task Entity_managers_create_entities_with_new_ids()
    {
        var tenantId = Guid.NewGuid();
        var expenseType = await _fixture.Get<ExpenseTypeManager>().CreateAsync(tenantId, "type", "org", "org name",
            true, false, null, null, null, null, 10m, null);
        var configItem = await _fixture.Get<JointInventoryCheckingConfigItemManager>().CreateAsync(tenantId, "box", "pcs", null);
        var result = await _fixture.Get<JointInventoryCheckingResultManager>().CreateAsync(tenantId, "tenant", null,
            "client", null, "user", "box", null, "pcs", null, "comment");
        var amendment = await _fixture.Get<SalesAmendmentManager>().CreateAsync(tenantId, "SO1", default, "reason", "remark");
        // The item is linked by the amendment's id, and the visit task below by the visit plan's
        // id, so each parent has to be created first.
        var amendmentItem = await _fixture.Get<SalesAmendmentItemManager>().CreateAsync(tenantId, Guid.NewGuid(),
            "product", "pcs", 2m, "B1", amendment.Id);
        var visitPlan = await _fixture.Get<VisitPlanManager>().CreateAsync(tenantId, null, "user", "org", null);
        var visitTask = await _fixture.Get<VisitTaskManager>().CreateAsync(tenantId, null, "user", null, "org", null,
            "client", null, "T1", null, null, null, null, null, null, null, null, null, null, visitPlan.Id, null, null, null, null);

        // A HashSet drops duplicates, so equal counts mean all seven ids differ.
        var ids = new[] { expenseType.Id, configItem.Id, result.Id, amendment.Id, amendmentItem.Id, visitPlan.Id, visitTask.Id };
        Assert.DoesNotContain(Guid.Empty, ids);
        Assert.Equal(ids.Length, new HashSet<Guid>(ids).Count);
        Assert.Equal("type", expenseType.Name);
        Assert.Equal(tenantId, configItem.TenantId);
        Assert.Equal(0m, result.Count);
        Assert.Equal("SO1", amendment.SalesOrderCode);
        Assert.Equal(amendment.Id, amendmentItem.SalesAmendmentId);
        Assert.Equal("org", visitPlan.OrganizationCode);
        Assert.Equal(visitPlan.Id, visitTask.VisitPlanId);
    }

    [Fact]
    public async Task Activity_manager_creates_an_activity_whose_name_is_free()
    {
        var tenantId = Guid.NewGuid();
        // The repository substitute is not set up for this fresh tenant, so its name lookup
        // returns NSubstitute's default and the name counts as free.
        var activity = await _fixture.Get<ActivityManager>().CreateAsync(tenantId, "spring", null, null, "remark",
            true, default, new List<Guid>(), null, null, null);

        Assert.NotEqual(Guid.Empty, activity.Id);
        Assert.Equal(tenantId, activity.TenantId);
        Assert.Equal("spring", activity.Name);
    }

    [Fact]
    public async Task Activity_manager_refuses_a_name_the_tenant_already_uses()
    {
        var tenantId = Guid.NewGuid();
        // Returns sets up the substituted repository so that, for this tenant and the name
        // "taken", the lookup yields 1, which CreateAsync must treat as a clash.
        _fixture.Get<IActivityRepository>().FindByNameAsync(tenantId, "taken").Returns(1L);

        // The refusal surfaces when the returned task is awaited, as a BusinessException.
        await Assert.ThrowsAsync<BusinessException>(() => _fixture.Get<ActivityManager>().CreateAsync(tenantId,
            "taken", null, null, null, true, default, new List<Guid>(), null, null, null));
    }
}
