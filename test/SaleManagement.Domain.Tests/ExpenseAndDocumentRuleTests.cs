/*
 * Checks domain rules on documents built through the shared fixture: how an application order's
 * write-off records add to its total and lower its balance, which actions each application order
 * and plan status allows, how plan status changes are logged, and how amendments, intention orders
 * and return orders keep their lists. Each test makes its own documents. The status tests build
 * one document per table row and compare the allowed actions as a space-joined string in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SaleManagement.SaleReturnOrders;
using SaleManagement.SalesAmendments;
using SaleManagement.SalesExpenseApplicationOrders;
using SaleManagement.SalesExpensePlans;
using SaleManagement.SalesIntentionOrders;
using Volo.Abp;
using Xunit;

namespace SaleManagement.Tests;

/// <summary>
/// Jobs 12 to 15: the write-off ledger and status checks of expense documents, amendment task
/// codes, intention order consumption and return order acceptance.
/// </summary>
public class ExpenseAndDocumentRuleTests : IClassFixture<SaleManagementFixture>
{
    /// <summary>
    /// Created once by xUnit and shared by every test of this class.
    /// </summary>
    private readonly SaleManagementFixture _fixture;

    public ExpenseAndDocumentRuleTests(SaleManagementFixture fixture) => _fixture = fixture;

    /// <summary>
    /// Builds a ledger entry; a null amount is allowed here so the refusal test can pass one.
    /// </summary>
    private static WriteOffRecord Record(string sourceCode, decimal? amount) => new() { SourceCode = sourceCode, WriteOffAmount = amount };

    [Fact]
    public async Task Write_off_records_add_up_against_the_total()
    {
        // The last assertion below shows this order's balance is 1000 with no records, so the
        // balance tracks 1000 minus the total.
        var order = await _fixture.CreateApplicationOrderAsync(Guid.NewGuid(), SalesExpenseApplicationOrderStatus.Passed);

        // AddWriteOffRecord returns the order, so calls chain; 300 + 200 gives a total of 500 and
        // a balance of 1000 - 500 = 500.
        order.AddWriteOffRecord(Record("S1", 300)).AddWriteOffRecord(Record("S2", 200));

        Assert.Equal((500m, 500m), (order.WriteOffTotal.Value, order.WriteOffBalance.Value));
        // SetWriteOffRecords replaces the ledger rather than appending: only S3 remains, so the
        // total is 100 and the balance 900.
        order.SetWriteOffRecords(new List<WriteOffRecord> { Record("S3", 100) });
        Assert.Equal((100m, 900m), (order.WriteOffTotal.Value, order.WriteOffBalance.Value));
        // A null list clears the ledger, bringing back a total of 0 and the full balance of 1000.
        order.SetWriteOffRecords(null);
        Assert.Equal((0m, 1000m), (order.WriteOffTotal.Value, order.WriteOffBalance.Value));
    }

    [Fact]
    public async Task Write_off_refuses_a_repeated_source_code_and_a_record_without_amount()
    {
        var order = await _fixture.CreateApplicationOrderAsync(Guid.NewGuid(), SalesExpenseApplicationOrderStatus.Passed);
        order.AddWriteOffRecord(Record("S1", 300));

        // A second S1 is refused even with another amount, and the refusal leaves the ledger
        // untouched, as the next line checks with 300 and 700.
        Assert.Throws<UserFriendlyException>(() => order.AddWriteOffRecord(Record("S1", 50)));
        Assert.Equal((300m, 700m), (order.WriteOffTotal.Value, order.WriteOffBalance.Value));
        // An entry without an amount is refused too, although its source code S2 is new.
        Assert.Throws<UserFriendlyException>(() => order.AddWriteOffRecord(Record("S2", null)));
    }

    [Fact]
    public async Task Application_order_status_decides_what_may_be_done()
    {
        // Each row pairs a status with the actions it must allow, listed in the order of the array
        // below, which is why Passed reads complete before antiAudit.
        var expected = new (SalesExpenseApplicationOrderStatus?, string)[]
        {
            (null, ""),
            (SalesExpenseApplicationOrderStatus.Pending, "initiate update"),
            (SalesExpenseApplicationOrderStatus.AuditRejected, "initiate update"),
            (SalesExpenseApplicationOrderStatus.Auditing, "audit"),
            (SalesExpenseApplicationOrderStatus.Passed, "complete antiAudit"),
            (SalesExpenseApplicationOrderStatus.AntiCompleted, "complete"),
            (SalesExpenseApplicationOrderStatus.Completed, "antiComplete")
        };
        foreach (var (status, allowed) in expected)
        {
            var order = await _fixture.CreateApplicationOrderAsync(null, status);
            var actual = new[]
            {
                order.CanInitiateAuditProcess() ? "initiate" : null, order.CanUpdate() ? "update" : null,
                order.CanComplete() ? "complete" : null, order.CanAudit() ? "audit" : null,
                order.CanAntiAudit() ? "antiAudit" : null, order.CanAntiComplete() ? "antiComplete" : null
            };
            // Nulls are dropped before joining, so a status that allows nothing yields the empty
            // string.
            Assert.Equal(allowed, string.Join(" ", actual.Where(x => x != null)));
        }
    }

    [Fact]
    public void Application_order_name_joins_plan_type_period_and_remark()
    {
        // Plan name, type and period are joined with hyphens; an omitted or empty remark adds
        // nothing, and a non-empty one is appended as a fourth part.
        Assert.Equal("P-T-2024-01", SalesExpenseApplicationOrder.GenerateApplicationOrderNameFromPlan("P", "T", "2024-01"));
        Assert.Equal("P-T-2024-01", SalesExpenseApplicationOrder.GenerateApplicationOrderNameFromPlan("P", "T", "2024-01", ""));
        Assert.Equal("P-T-2024-01-R", SalesExpenseApplicationOrder.GenerateApplicationOrderNameFromPlan("P", "T", "2024-01", "R"));
    }

    /// <summary>
    /// Builds a tenantless plan with the given status and every other argument fixed, for the plan
    /// tests below.
    /// </summary>
    private Task<SalesExpensePlan> CreatePlanAsync(SalesExpensePlanStatus? status) =>
        _fixture.Get<SalesExpensePlanManager>().CreateAsync(null, "plan", 500m, 3, "2026-01", null, "2026-03",
            null, "type", false, null, null, null, status, null);

    [Fact]
    public async Task Expense_plan_status_decides_what_may_be_done()
    {
        // New and Rejected allow initiating and updating, AuditTrialInitiated only auditing, and
        // both later stages only completing.
        var expected = new (SalesExpensePlanStatus?, string)[]
        {
            (null, ""),
            (SalesExpensePlanStatus.New, "initiate update"),
            (SalesExpensePlanStatus.Rejected, "initiate update"),
            (SalesExpensePlanStatus.AuditTrialInitiated, "audit"),
            (SalesExpensePlanStatus.InInitiating, "complete"),
            (SalesExpensePlanStatus.InExecution, "complete")
        };
        foreach (var (status, allowed) in expected)
        {
            var plan = await CreatePlanAsync(status);
            var actual = new[]
            {
                plan.CanInitiateAuditProcess() ? "initiate" : null, plan.CanUpdate() ? "update" : null,
                plan.CanComplete() ? "complete" : null, plan.CanAudit() ? "audit" : null
            };
            Assert.Equal(allowed, string.Join(" ", actual.Where(x => x != null)));
        }
    }

    [Fact]
    public async Task Expense_plan_keeps_a_history_of_its_status_changes()
    {
        var plan = await CreatePlanAsync(SalesExpensePlanStatus.New);
        var userId = Guid.NewGuid();
        var at = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // The variant without a remark records a null remark, which is why the first expected
        // entry has one.
        plan.SetStatusWithHistory(SalesExpensePlanStatus.AuditTrialInitiated, at, userId);
        // Each call both sets Status and appends an entry, so the last call decides the current
        // status.
        plan.SetStatusWithHistoryWithRemark(SalesExpensePlanStatus.Rejected, at.AddHours(1), userId, "too high");

        Assert.Equal(SalesExpensePlanStatus.Rejected, plan.Status);
        // Entries keep the order of the calls and carry exactly the time and user passed in; the
        // starting status New is not in the history.
        Assert.Equal(new[]
        {
            (SalesExpensePlanStatus.AuditTrialInitiated, (DateTime?)at, (Guid?)userId, (string)null),
            (SalesExpensePlanStatus.Rejected, at.AddHours(1), userId, "too high")
        }, plan.StatusHistories.Select(x => (x.Status, x.CreatedAt, x.CreatedBy, x.Remark)));
    }

    [Fact]
    public async Task Amendment_keeps_its_related_task_codes()
    {
        var amendment = await _fixture.Get<SalesAmendmentManager>().CreateAsync(Guid.NewGuid(), "SO1", default, "reason", null);

        // The amendment starts with an empty list of task codes, not a null one.
        Assert.Empty(amendment.GetRelatedTaskCodes());
        amendment.SetRelatedTaskCodes(new List<string> { "T1", "T2" });
        // The codes come back in the order they were set.
        Assert.Equal(new[] { "T1", "T2" }, amendment.GetRelatedTaskCodes());
    }

    [Fact]
    public async Task Intention_order_records_each_consumption()
    {
        var order = await _fixture.CreateIntentionOrderAsync(Guid.NewGuid());
        var first = new SalesIntentionOrderConsumeHistory();
        var second = new SalesIntentionOrderConsumeHistory();

        // AddConsumeHistory returns the order for chaining, and entries keep their insertion
        // order.
        order.AddConsumeHistory(first).AddConsumeHistory(second);

        // The history class overrides no equality, so this compares the very same objects by
        // reference.
        Assert.Equal(new[] { first, second }, order.ConsumeHistories);
    }

    [Fact]
    public async Task Return_order_adds_accepted_lines_and_skips_null()
    {
        var order = await _fixture.CreateSaleReturnOrderAsync(Guid.NewGuid(), new());
        var item = new SaleReturnOrderItem();

        // A null line is ignored rather than added, so the list stays empty.
        order.AddAcceptanceWithOneProductList(null);
        Assert.Empty(order.AcceptanceWithOneProductList);
        order.AddAcceptanceWithOneProductList(item);
        // The added line is stored as the same object, not a copy, and is the only entry.
        Assert.Same(item, Assert.Single(order.AcceptanceWithOneProductList));
    }
}
