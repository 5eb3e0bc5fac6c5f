/*
 * Checks the order domain rules against fixed inputs. Covered rules are the price reload of sales
 * and draft orders, adding lines, checks on updates, merging and diffing order lines, and print
 * history and client info on orders from the fixture. Each test takes its orders from the shared
 * SaleManagementFixture under a fresh tenant id, so no test sees another's order. Pricing inputs
 * come from one five-line builder, and the draft version of those lines is copied field by field
 * from it. As a result, sales and draft orders are asserted against the same totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SaleManagement.SaleReturnOrders;
using SaleManagement.SalesDraftOrders;
using SaleManagement.SalesExpenseApplicationOrders;
using SaleManagement.SalesOrders;
using Volo.Abp;
using Xunit;

namespace SaleManagement.Tests;

/// <summary>
/// Jobs 7 to 11: pricing, update checks, order lines, print history and client info.
/// </summary>
public class OrderRuleTests : IClassFixture<SaleManagementFixture>
{
    /// <summary>
    /// The Guids are random per run but fixed for the class, so lines built in different helpers
    /// can still share a warehouse or product and be grouped together.
    /// </summary>
    private static readonly Guid W1 = Guid.NewGuid(), W2 = Guid.NewGuid();
    private static readonly Guid P1 = Guid.NewGuid(), P2 = Guid.NewGuid(), P3 = Guid.NewGuid();

    private readonly SaleManagementFixture _fixture;

    public OrderRuleTests(SaleManagementFixture fixture) => _fixture = fixture;

    /// <summary>
    /// A free line, a discount line, a fixed-reduction line, a promotion-price line and a plain
    /// line whose amount needs rounding.
    /// </summary>
    private static List<SalesOrderItem> PricedLines() => new()
    {
        new() { OriPrice = 10, Count = 3, IsFree = true, CostAmount = 12 },
        new() { OriPrice = 20, Count = 5, ActivityId = Guid.NewGuid(), PromotionDiscount = 0.8m, CostAmount = 60 },
        new() { OriPrice = 10, Count = 3, ActivityId = Guid.NewGuid(), PromotionAmount = 5 },
        new() { OriPrice = 10, Count = 2, ActivityId = Guid.NewGuid(), PromotionPrice = 7 },
        new() { OriPrice = 3.333m, Count = 3 }
    };

    /// <summary>
    /// Copies only the pricing fields into draft lines, so the draft tests must reach the same
    /// numbers as the sales-order tests.
    /// </summary>
    private static List<SalesDraftOrderItem> PricedDraftLines() => PricedLines().Select(x => new SalesDraftOrderItem
    {
        OriPrice = x.OriPrice, Count = x.Count, IsFree = x.IsFree, CostAmount = x.CostAmount, ActivityId = x.ActivityId,
        PromotionDiscount = x.PromotionDiscount, PromotionAmount = x.PromotionAmount, PromotionPrice = x.PromotionPrice
    }).ToList();

    /// <summary>
    /// An order that is not yet past confirmation is repriced into IntentionProductList without
    /// rounding, and SalesProductList stays empty.
    /// </summary>
    [Fact]
    public async Task Reload_price_of_an_order_to_confirm_reprices_the_intention_lines_unrounded()
    {
        var order = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());
        order.SetPromotionTotalAmount(10).SetPromotionTotalDiscount(0.9m);

        SalesOrder.ReloadPrice(PricedLines(), order);

        var lines = order.IntentionProductList;
        Assert.Empty(order.SalesProductList);
        // ActivityAmount traced: the free line gives 0; 20*5*0.8 is 80; 10*3-5 is 25; 7*2 is 14.
        // The plain line has no activity, so it stays null.
        Assert.Equal(new decimal?[] { 0, 80, 25, 14, null }, lines.Select(x => x.ActivityAmount));
        Assert.Equal(new decimal?[] { 0, 16, 10, 7, null }, lines.Select(x => x.PromotionPrice));
        // The free line has no income, so its profit is minus its 12 cost. It has no ratio over a
        // zero amount.
        Assert.Equal(-12m, lines[0].GrossProfit);
        Assert.Null(lines[0].GrossProfitRatio);
        // (80 - 60) / 80 = 0.25.
        Assert.Equal(0.25m, lines[1].GrossProfitRatio);
        Assert.Equal(9.999m, lines[4].Amount);
        Assert.Equal(189.999m, order.TotalAmount);
        // (0 + 80 + 25 + 14 + 9.999 - 10) * 0.9
        Assert.Equal(107.0991m, order.ActivityTotalAmount);
        // FreeAmount is what the promotions take off: 189.999 - 107.0991 = 82.8999.
        Assert.Equal(82.8999m, order.FreeAmount);
        // Only the receivable is rounded to two places, here 107.0991 becoming 107.10.
        Assert.Equal(107.10m, order.TotalReceivable);
    }

    /// <summary>
    /// Once the status is Order_ASN_Begin_Loading, the same lines go to SalesProductList with
    /// amounts rounded. IntentionProductList stays null.
    /// </summary>
    [Fact]
    public async Task Reload_price_after_confirmation_reprices_the_sales_lines_rounded()
    {
        var order = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());
        order.SetStatus(SOStatus.Order_ASN_Begin_Loading).SetPromotionTotalAmount(10).SetPromotionTotalDiscount(0.9m);

        SalesOrder.ReloadPrice(PricedLines(), order);

        Assert.Null(order.IntentionProductList);
        // 9.999 rounds to 10.00, which moves the totals: 180 + 10 = 190, and
        // (0+80+25+14+10-10)*0.9 = 107.1.
        Assert.Equal(10.00m, order.SalesProductList[4].Amount);
        Assert.Equal(190m, order.TotalAmount);
        Assert.Equal(107.1m, order.ActivityTotalAmount);
        Assert.Equal(107.10m, order.TotalReceivable);
    }

    /// <summary>
    /// A 1.2 order discount is ignored, so two lines at 10 each stay at 20.
    /// </summary>
    [Fact]
    public async Task Order_discount_outside_0_to_1_is_not_applied()
    {
        var order = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());
        order.SetPromotionTotalDiscount(1.2m);

        SalesOrder.ReloadPrice(new List<SalesOrderItem> { new() { OriPrice = 10, Count = 2 } }, order);

        Assert.Equal(20m, order.TotalReceivable);
    }

    [Fact]
    public async Task Sales_product_adds_only_paid_lines_to_the_receivable()
    {
        var order = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());

        order.AddSalesProduct(new SalesOrderItem { Amount = 30 });
        order.AddSalesProduct(new SalesOrderItem { Amount = 10, IsFree = true });
        // A null line is dropped, so the list count is 2. The free line is kept but adds nothing,
        // leaving 30 receivable.
        order.AddSalesProduct(null);

        Assert.Equal(2, order.SalesProductList.Count);
        Assert.Equal(30m, order.TotalReceivable);
    }

    /// <summary>
    /// Draft orders have one line list and reprice unrounded, matching the numbers of the intention
    /// lines above.
    /// </summary>
    [Fact]
    public async Task Reload_price_of_a_draft_order_reprices_its_lines()
    {
        var order = await _fixture.CreateSalesDraftOrderAsync(Guid.NewGuid());
        order.SetPromotionTotalAmount(10).SetPromotionTotalDiscount(0.9m);

        SalesDraftOrder.ReloadPrice(PricedDraftLines(), order);

        var lines = order.SalesDraftProductList;
        Assert.Equal(new decimal?[] { 0, 80, 25, 14, null }, lines.Select(x => x.ActivityAmount));
        Assert.Equal(-12m, lines[0].GrossProfit);
        Assert.Equal(0.25m, lines[1].GrossProfitRatio);
        Assert.Equal(189.999m, order.TotalAmount);
        Assert.Equal(107.0991m, order.ActivityTotalAmount);
        Assert.Equal(82.8999m, order.FreeAmount);
        Assert.Equal(107.10m, order.TotalReceivable);
    }

    [Fact]
    public async Task Sales_draft_product_adds_only_paid_lines_to_the_receivable()
    {
        var order = await _fixture.CreateSalesDraftOrderAsync(Guid.NewGuid());

        order.AddSalesDraftProduct(new SalesDraftOrderItem { Amount = 30 });
        order.AddSalesDraftProduct(new SalesDraftOrderItem { Amount = 10, IsFree = true });

        Assert.Equal(2, order.SalesDraftProductList.Count);
        Assert.Equal(30m, order.TotalReceivable);
    }

    /// <summary>
    /// Builds an update candidate with the given self-pickup flag and one count-1 line per
    /// warehouse argument. No argument gives an empty line list.
    /// </summary>
    private static SalesOrder Update(bool? isSelfPickUp, params Guid[] warehouses) => new SalesOrder()
        .SetIsSelfPickUp(isSelfPickUp)
        .SetSalesProductList(warehouses.Select(w => new SalesOrderItem { WarehouseId = w, Count = 1 }).ToList());

    [Fact]
    public async Task Update_of_a_sales_order_is_checked()
    {
        // Both originals get one line in W1. The first stays in its created status, while the
        // second is moved into loading before repricing.
        var toConfirm = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());
        SalesOrder.ReloadPrice(new List<SalesOrderItem> { new() { WarehouseId = W1, Count = 1 } }, toConfirm);
        var loading = (await _fixture.CreateSalesOrderAsync(Guid.NewGuid())).SetStatus(SOStatus.Order_ASN_Begin_Loading);
        SalesOrder.ReloadPrice(new List<SalesOrderItem> { new() { WarehouseId = W1, Count = 1 } }, loading);

        // Accepted: several lines in the original warehouse, and loading with self-pickup false.
        SalesOrder.CheckUpdateSalesOrder(toConfirm, Update(true, W1, W1));
        SalesOrder.CheckUpdateSalesOrder(loading, Update(false, W1));
        // Refused in order: an empty line list, no list set at all, lines split over W1 and W2, a
        // move to W2, and self-pickup true once loading has begun.
        Assert.Throws<UserFriendlyException>(() => SalesOrder.CheckUpdateSalesOrder(toConfirm, Update(false)));
        Assert.Throws<UserFriendlyException>(() => SalesOrder.CheckUpdateSalesOrder(toConfirm, new SalesOrder()));
        Assert.Throws<UserFriendlyException>(() => SalesOrder.CheckUpdateSalesOrder(toConfirm, Update(false, W1, W2)));
        Assert.Throws<UserFriendlyException>(() => SalesOrder.CheckUpdateSalesOrder(toConfirm, Update(false, W2)));
        Assert.Throws<UserFriendlyException>(() => SalesOrder.CheckUpdateSalesOrder(loading, Update(true, W1)));
    }

    [Fact]
    public async Task Update_of_a_draft_order_is_checked()
    {
        var original = await _fixture.CreateSalesDraftOrderAsync(Guid.NewGuid());
        SalesDraftOrder Draft(params Guid[] warehouses) => new SalesDraftOrder()
            .SetSalesDraftProductList(warehouses.Select(w => new SalesDraftOrderItem { WarehouseId = w }).ToList());

        // Draft updates follow the same warehouse rules: repeated W1 passes, while an empty list
        // or mixed warehouses fail.
        SalesDraftOrder.CheckUpdateSalesDraftOrder(original, Draft(W1, W1));
        Assert.Throws<UserFriendlyException>(() => SalesDraftOrder.CheckUpdateSalesDraftOrder(original, Draft()));
        Assert.Throws<UserFriendlyException>(() => SalesDraftOrder.CheckUpdateSalesDraftOrder(original, Draft(W1, W2)));
    }

    [Fact]
    public void Merge_of_sales_order_lines_sums_counts_and_drops_zero_counts()
    {
        // Lines matching in product, warehouse, unit and price merge into one, with counts summed.
        // The free line stays apart and the zero-count P2 line is dropped.
        var merged = SalesOrderItem.MergeProductList(new List<SalesOrderItem>
        {
            new() { ProductId = P1, WarehouseId = W1, Unit = "box", Price = 5, CostPrice = 2, Count = 2 },
            new() { ProductId = P1, WarehouseId = W1, Unit = "box", Price = 5, CostPrice = 2, Count = 3 },
            new() { ProductId = P1, WarehouseId = W1, Unit = "box", Price = 5, IsFree = true, Count = 1 },
            new() { ProductId = P2, WarehouseId = W1, Unit = "box", Price = 9, Count = 0 }
        });

        Assert.Equal(2, merged.Count);
        Assert.Equal(5m, merged[0].Count);
        // CostAmount is recomputed on the merged line as CostPrice times Count: 2 * 5 = 10. Amount
        // stays 0 because no input line had one.
        Assert.Equal(10m, merged[0].CostAmount);
        Assert.Equal(0m, merged[0].Amount);
        Assert.True(merged[1].IsFree);
    }

    [Fact]
    public void Merge_of_sales_order_lines_refuses_an_empty_list_and_differing_prices()
    {
        // A list that is empty after zero counts are dropped fails, as does one product listed at
        // prices 5 and 6.
        Assert.Throws<UserFriendlyException>(() => SalesOrderItem.MergeProductList(new List<SalesOrderItem>
        {
            new() { ProductId = P1, Count = 0 }
        }));
        Assert.Throws<UserFriendlyException>(() => SalesOrderItem.MergeProductList(new List<SalesOrderItem>
        {
            new() { ProductId = P1, Price = 5, Count = 1 },
            new() { ProductId = P1, Price = 6, Count = 1 }
        }));
    }

    [Fact]
    public void Merge_of_draft_lines_sums_counts_and_refuses_empty_lists_and_differing_prices()
    {
        var merged = SalesDraftOrderItem.MergeProductList(new List<SalesDraftOrderItem>
        {
            new() { ProductId = P1, WarehouseId = W1, Price = 5, Count = 5 },
            new() { ProductId = P1, WarehouseId = W1, Price = 5, Count = -2 },
            new() { ProductId = P2, WarehouseId = W1, Price = 5, Count = 0 }
        });

        // Negative counts are summed as given: 5 + (-2) = 3. The zero-count P2 line is again
        // dropped, leaving one line.
        Assert.Equal(3m, Assert.Single(merged).Count);
        Assert.Throws<UserFriendlyException>(() => SalesDraftOrderItem.MergeProductList(new List<SalesDraftOrderItem>()));
        Assert.Throws<UserFriendlyException>(() => SalesDraftOrderItem.MergeProductList(new List<SalesDraftOrderItem>
        {
            new() { ProductId = P1, Price = 10, Count = 1 },
            new() { ProductId = P1, Price = 12, Count = 1 }
        }));
    }

    [Fact]
    public void Warehouse_is_unique_when_every_line_shares_it()
    {
        Assert.True(SalesOrderItem.CheckWarehouseUnique(new List<SalesOrderItem> { new() { WarehouseId = W1 }, new() { WarehouseId = W1 } }));
        Assert.False(SalesOrderItem.CheckWarehouseUnique(new List<SalesOrderItem> { new() { WarehouseId = W1 }, new() { WarehouseId = W2 } }));
        Assert.True(SalesDraftOrderItem.CheckWarehouseUnique(new List<SalesDraftOrderItem> { new() { WarehouseId = W1 }, new() { WarehouseId = W1 } }));
        Assert.False(SalesDraftOrderItem.CheckWarehouseUnique(new List<SalesDraftOrderItem> { new() { WarehouseId = W1 }, new() { WarehouseId = W2 } }));
    }

    /// <summary>
    /// Every line shares unit "box", batch "B1" and warehouse W1, so lines differ only by product
    /// and count.
    /// </summary>
    private static SalesOrderItem Line(Guid productId, decimal count, string name = "p") =>
        new() { ProductId = productId, ProductName = name, Unit = "box", Batch = "B1", Count = count, WarehouseId = W1, WarehouseName = "w1" };

    [Fact]
    public void Difference_of_order_lines_lists_added_and_reduced_counts()
    {
        // Origin holds P1 at 2+3 = 5 and P2 at 2. Now holds P1 at 3 and P3 at 4.
        var origin = new List<SalesOrderItem> { Line(P1, 2, "one"), Line(P1, 3, "one"), Line(P2, 2, "two") };
        var now = new List<SalesOrderItem> { Line(P1, 3, "one"), Line(P3, 4, "three") };

        var (added, reduced) = SalesOrderItem.GetDiffOrderItemList(origin, now);

        var add = Assert.Single(added);
        Assert.Equal((P3, "three", 4m, W1), (add.ProductId, add.ProductName, add.Count, add.WarehouseId));
        // Reduced lines carry the drop from origin: P1 falls from 5 to 3, a drop of 2, and P2
        // disappears with its full 2.
        Assert.Equal(new[] { (P1, "one", 2m), (P2, "two", 2m) }, reduced.Select(x => (x.ProductId, x.ProductName, x.Count)));
    }

    [Fact]
    public void Difference_from_an_empty_origin_lists_every_line_as_added()
    {
        // A null origin counts as having no lines, so every current line is added and nothing is
        // reduced.
        var (added, reduced) = SalesOrderItem.GetDiffOrderItemList(null, new List<SalesOrderItem> { Line(P1, 3) });

        Assert.Equal(3m, Assert.Single(added).Count);
        Assert.Empty(reduced);
    }

    [Fact]
    public void Compare_list_matches_counts_per_product_unit_and_batch()
    {
        // Origin totals P1 at 5 across its two lines. A single P1 line of 5 matches; a different
        // count, product or extra line does not.
        var origin = new List<SalesOrderItem> { Line(P1, 2), Line(P1, 3) };

        Assert.True(SalesOrderItem.CompareList(origin, new List<SalesOrderItem> { Line(P1, 5) }));
        Assert.False(SalesOrderItem.CompareList(origin, new List<SalesOrderItem> { Line(P1, 4) }));
        Assert.False(SalesOrderItem.CompareList(origin, new List<SalesOrderItem> { Line(P2, 5) }));
        Assert.False(SalesOrderItem.CompareList(origin, new List<SalesOrderItem> { Line(P1, 5), Line(P2, 1) }));
    }

    public static TheoryData<string> Printables => new() { "sales", "draft", "return", "application" };

    [Theory]
    [MemberData(nameof(Printables))]
    public async Task Print_history_counts_prints_and_keeps_first_and_last_by_time(string document)
    {
        var tenantId = Guid.NewGuid();
        // dynamic lets one test body call AddPrintHistory and read the print fields on four
        // unrelated order types. A missing member there fails only at run time.
        dynamic order = document switch
        {
            "sales" => await _fixture.CreateSalesOrderAsync(tenantId),
            "draft" => await _fixture.CreateSalesDraftOrderAsync(tenantId),
            "return" => await _fixture.CreateSaleReturnOrderAsync(tenantId, new()),
            _ => await _fixture.CreateApplicationOrderAsync(tenantId, SalesExpenseApplicationOrderStatus.Pending)
        };
        Guid later = Guid.NewGuid(), earlier = Guid.NewGuid();

        // The later print is added first, so First and Last must come from PrintTime order, not
        // insertion order.
        order.AddPrintHistory(new PrintHistory { PrinterId = later, PrinterName = "later", PrintTime = new DateTime(2026, 1, 2, 8, 30, 0, DateTimeKind.Utc) });
        order.AddPrintHistory(new PrintHistory { PrinterId = earlier, PrinterName = "earlier", PrintTime = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc) });

        Assert.Equal(2L, (long?)order.PrintCount);
        Assert.Equal(earlier, (Guid?)order.FirstPrinterId);
        Assert.Equal("earlier", (string)order.FirstPrinterName);
        // The expected values are the print times as Unix epoch milliseconds. They differ by
        // 117000000 ms, the 32.5 hours between the two times.
        Assert.Equal(1767225600000L, (long?)order.FirstPrintTime);
        Assert.Equal(later, (Guid?)order.LastPrinterId);
        Assert.Equal("later", (string)order.LastPrinterName);
        Assert.Equal(1767342600000L, (long?)order.LastPrintTime);
    }

    [Fact]
    public async Task Client_info_is_copied_and_visit_to_order_follows_the_weekday_in_China()
    {
        var order = await _fixture.CreateSalesOrderAsync(Guid.NewGuid());
        // The weekday is taken at UTC+8. Sunday (0) maps to 7, so days run 1 to 7 with Monday
        // first.
        var weekday = (int)DateTime.UtcNow.AddHours(8).DayOfWeek;
        var today = weekday == 0 ? 7 : weekday;
        var clientId = Guid.NewGuid();

        // The second day list, here holding only today, decides VisitToOrder. The other fields are
        // copied onto the order as given.
        order.SetClientInfo(clientId, "client", "C01", null, null, null, "owner", "province", "city", "district",
            "street", "310000", "east", new List<int> { 1 }, new List<int> { today }, "org", null);

        Assert.True(order.VisitToOrder);
        Assert.Equal((clientId, "C01", "owner", "city", "org"), (order.ClientId.Value, order.ClientCode, order.OwnerName, order.City, order.OrganizationCode));
        // With every day but today in that list, VisitToOrder turns false even for the same
        // client.
        order.SetClientInfo(clientId, "client", "C01", null, null, null, null, null, null, null, null, null, null, null,
            Enumerable.Range(1, 7).Where(d => d != today).ToList(), null, null);
        Assert.False(order.VisitToOrder);
    }
}
