using System;
using System.Threading.Tasks;
using SaleManagement.SalesOrders;
using SaleManagement.SalesOrders.Constants;
using Xunit;

namespace SaleManagement.Tests;

public class ModuleStartTests : IClassFixture<SaleManagementFixture>
{
    private readonly SaleManagementFixture _fixture;

    public ModuleStartTests(SaleManagementFixture fixture) => _fixture = fixture;

    [Fact]
    public async Task Started_module_creates_a_new_sales_order_with_a_code_from_redis()
    {
        var manager = _fixture.Get<SalesOrderManager>();

        var order = await manager.CreateAsync(Guid.NewGuid(), Guid.NewGuid(), "client", "org", null, "addr", null,
            "contact", "phone", null, "user", null, null, "line", "address", false, false, false, "remark",
            null, null, null, null, null, null, null, null, null, 120m, false);

        Assert.False(string.IsNullOrEmpty(order.Code));
        Assert.Equal((SOStatus)SOStatusValue.New.Code, order.Status);
        Assert.Equal(SOStatusValue.New.State, order.State);
        Assert.Equal(120m, order.TotalAmount);
        Assert.Equal(0m, order.TotalReceivable);
        Assert.False(order.IsInException);
    }
}
