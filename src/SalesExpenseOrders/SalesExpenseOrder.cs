/*
 * Defines a sales expense order entity mapped to the SalesExpenseOrders table and keyed by tenant
 * and code, with its items and status history stored as JSON columns. Each business property has a
 * private setter and changes only through its Set method, which assigns the value and returns the
 * same instance so that calls chain; none of them validates input or rejects null. The public
 * constructor runs the whole chain, and the total amount is derived from the items rather than
 * supplied. Audit fields keep public setters and can also be filled in groups by SetCreationInfo
 * and SetModificationInfo.
 */
using AgentHub.Shared.Auditing.Contracts;
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SaleManagement.SalesExpenseOrders;

[TSTable("SalesExpenseOrders"), Obsolete("费用单目前不用")]
public class SalesExpenseOrder : IAHFullAuditedObject<SalesExpenseOrder>, IHasClientInfo
{
    /// <summary>
    /// TenantId and Code together form the primary key, and both are declared as string keys;
    /// TenantId is nullable even though it is part of that key.
    /// </summary>
    [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.String)]
    public Guid? TenantId { get; private set; }

    [TSPrimaryKey("Code", PrimaryKeyType = TSPrimaryKeyType.String)]
    public string Code { get; private set; }

    /// <summary>
    /// Derived rather than supplied: the only code that writes it is SetTotalAmount, which sums the
    /// item amounts.
    /// </summary>
    [TSColumn("TotalAmount ", ColumnType = TSColumnType.Decimal)]
    public decimal? TotalAmount { get; private set; }

    [TSColumn("WriteOffMethod", ColumnType = TSColumnType.Long)]
    public ExpenseWriteOffMethod? WriteOffMethod { get; private set; }

    [TSColumn("OrderType", ColumnType = TSColumnType.Long)]
    public ExpenseOrderType? OrderType { get; private set; }

    [TSColumn("SalesExpensePlanCode", ColumnType = TSColumnType.Text)]
    public string SalesExpensePlanCode { get; private set; }

    [TSColumn("SalesExpensePlanName", ColumnType = TSColumnType.Text)]
    public string SalesExpensePlanName { get; private set; }

    [TSColumn("CashAccountId", ColumnType = TSColumnType.Text)]
    public Guid? CashAccountId { get; private set; }

    [TSColumn("CashAccountName", ColumnType = TSColumnType.Text)]
    public string CashAccountName { get; private set; }

    /// <summary>
    /// Stored as one JSON column; the list reference is kept as given, so editing the list
    /// afterwards leaves TotalAmount stale until SetTotalAmount or SetSalesExpenseOrderItems runs
    /// again.
    /// </summary>
    [TSColumn("SalesExpenseOrderItems", ColumnType = TSColumnType.Json)]
    public List<SalesExpenseOrderItem> SalesExpenseOrderItems { get; private set; }

    [TSColumn("IsAutoCreated", ColumnType = TSColumnType.Text)]
    public bool? IsAutoCreated { get; private set; }

    [TSColumn("AccountingPeriod", ColumnType = TSColumnType.Text)]
    public string AccountingPeriod { get; private set; }

    [TSColumn("Status", ColumnType = TSColumnType.Long)]
    public SalesExpenseOrderStatus? Status { get; private set; }

    /// <summary>
    /// The constructor never sets this, so a new order has null histories, and changing Status does
    /// not add an entry here.
    /// </summary>
    [TSColumn("StatusHistories", ColumnType = TSColumnType.Json)]
    public List<SalesExpenseOrderStatusHistory> StatusHistories { get; private set; }

    [TSColumn("AuditTemplateId", ColumnType = TSColumnType.Text)]
    public Guid? AuditTemplateId { get; private set; }

    [TSColumn("Remark", ColumnType = TSColumnType.Text)]
    public string Remark { get; private set; }

    [TSColumn("ClientId", ColumnType = TSColumnType.Text)]
    public Guid? ClientId { get; private set; }

    [TSColumn("ClientName", ColumnType = TSColumnType.Text)]
    public string ClientName { get; private set; }

    [TSColumn("OwnerId", ColumnType = TSColumnType.Text)]
    public Guid? OwnerId { get; private set; }

    [TSColumn("OwnerName", ColumnType = TSColumnType.Text)]
    public string OwnerName { get; private set; }

    [TSColumn("Province", ColumnType = TSColumnType.Text)]
    public string Province { get; private set; }

    [TSColumn("City", ColumnType = TSColumnType.Text)]
    public string City { get; private set; }

    [TSColumn("District", ColumnType = TSColumnType.Text)]
    public string District { get; private set; }

    [TSColumn("Street", ColumnType = TSColumnType.Text)]
    public string Street { get; private set; }

    [TSColumn("AdCode", ColumnType = TSColumnType.Text)]
    public string AdCode { get; private set; }

    [TSColumn("Area", ColumnType = TSColumnType.Text)]
    public string Area { get; private set; }

    [TSColumn("Visits", ColumnType = TSColumnType.Array)]
    public List<int> Visits { get; private set; }

    [TSColumn("OrganizationCode", ColumnType = TSColumnType.Text)]
    public string OrganizationCode { get; private set; }

    /// <summary>
    /// From here down the audit fields have public setters, unlike the business fields above, so
    /// they can be written directly as well as through SetCreationInfo and SetModificationInfo.
    /// </summary>
    [TSColumn("CreationTime", ColumnType = TSColumnType.Long)]
    public DateTime? CreationTime { get; set; }

    [TSColumn("CreatorId", ColumnType = TSColumnType.Text)]
    public Guid? CreatorId { get; set; }

    [TSColumn("CreatorName", ColumnType = TSColumnType.Text)]
    public string CreatorName { get; set; }

    [TSColumn("LastModifierId", ColumnType = TSColumnType.Text)]
    public Guid? LastModifierId { get; set; }

    [TSColumn("LastModifierName", ColumnType = TSColumnType.Text)]
    public string LastModifierName { get; set; }

    [TSColumn("LastModificationTime", ColumnType = TSColumnType.Long)]
    public DateTime? LastModificationTime { get; set; }

    /// <summary>
    /// The public constructor sets this to false; the parameterless constructor leaves it null.
    /// </summary>
    [TSColumn("IsDeleted", ColumnType = TSColumnType.Boolean)]
    public bool? IsDeleted { get; set; }

    /// <summary>
    /// The deletion fields have no grouped setter and change only through their own public setters.
    /// </summary>
    [TSColumn("DeleterId", ColumnType = TSColumnType.Text)]
    public Guid? DeleterId { get; set; }

    [TSColumn("DeleterName", ColumnType = TSColumnType.Text)]
    public string DeleterName { get; set; }

    [TSColumn("DeletionTime", ColumnType = TSColumnType.Long)]
    public DateTime? DeletionTime { get; set; }

    /// <summary>
    /// Assigns nothing, so every property, IsDeleted included, stays at its default of null; being
    /// internal, it can only be called from the same assembly.
    /// </summary>
    internal SalesExpenseOrder()
    {

    }

    /// <summary>
    /// Takes every business value except TotalAmount and StatusHistories; the total is computed
    /// from the items, and creation, modification and deletion data are left for the caller to
    /// fill.
    /// </summary>
    public SalesExpenseOrder(Guid? tenantId, string code
        , ExpenseWriteOffMethod? writeOffMethod, ExpenseOrderType? orderType
        , string salesExpensePlanCode, string salesExpensePlanName
        , List<SalesExpenseOrderItem> salesExpenseOrderItems
        , Guid? cashAccountId, string cashAccountName, bool? isAutoCreated
        , string accountingPeriod, Guid? auditTemplateId, SalesExpenseOrderStatus? status
        , Guid? clientId, string clientName
        , Guid? ownerId, string ownerName
        , string province, string city, string district, string street, string adCode, string area
        , List<int> visits, string organizationCode, string remark)
    {
        // SetTotalAmount runs here while the items are still null, so it first yields 0m;
        // SetSalesExpenseOrderItems further down recomputes it, so the final total matches the
        // items passed in. Without that recalculation, the total would stay at 0.
        SetTenantId(tenantId)
            .SetCode(code)
            .SetTotalAmount()
            .SetWriteOffMethod(writeOffMethod)
            .SetOrderType(orderType)
            .SetSalesExpensePlanCode(salesExpensePlanCode)
            .SetSalesExpensePlanName(salesExpensePlanName)
            .SetSalesExpenseOrderItems(salesExpenseOrderItems)
            .SetCashAccountId(cashAccountId)
            .SetCashAccountName(cashAccountName)
            .SetIsAutoCreated(isAutoCreated)
            .SetAccountingPeriod(accountingPeriod)
            .SetAuditTemplateId(auditTemplateId)
            .SetStatus(status)
            .SetClientId(clientId)
            .SetClientName(clientName)
            .SetOwnerId(ownerId)
            .SetOwnerName(ownerName)
            .SetProvince(province)
            .SetCity(city)
            .SetDistrict(district)
            .SetStreet(street)
            .SetAdCode(adCode)
            .SetArea(area)
            .SetVisits(visits)
            .SetOrganizationCode(organizationCode)
            .SetRemark(remark);

        // Set after the chain so that a newly constructed order counts as not deleted rather than
        // null.
        IsDeleted = false;
    }

    public SalesExpenseOrder SetTenantId(Guid? tenantId)
    {
        TenantId = tenantId;
        return this;
    }

    public SalesExpenseOrder SetCode(string code)
    {
        Code = code;
        return this;
    }

    public SalesExpenseOrder SetTotalAmount()
    {
        // A null list gives 0m through the null-conditional and the coalesce, an empty list gives
        // 0 from Sum, and a null element throws when its Amount is read. Example: items of 120.50
        // and 79.50 give 200.00.
        TotalAmount = SalesExpenseOrderItems?.Sum(x => x.Amount) ?? 0m;
        return this;
    }

    public SalesExpenseOrder SetSalesExpenseOrderItems(List<SalesExpenseOrderItem> salesExpenseOrderItems)
    {
        SalesExpenseOrderItems = salesExpenseOrderItems;
        // Recomputes right after assigning so that TotalAmount follows the new list; passing null
        // resets the total to 0m.
        SetTotalAmount();
        return this;
    }

    public SalesExpenseOrder SetWriteOffMethod(ExpenseWriteOffMethod? writeOffMethod)
    {
        WriteOffMethod = writeOffMethod;
        return this;
    }

    public SalesExpenseOrder SetOrderType(ExpenseOrderType? orderType)
    {
        OrderType = orderType;
        return this;
    }

    public SalesExpenseOrder SetSalesExpensePlanCode(string salesExpensePlanCode)
    {
        SalesExpensePlanCode = salesExpensePlanCode;
        return this;
    }

    public SalesExpenseOrder SetSalesExpensePlanName(string salesExpensePlanName)
    {
        SalesExpensePlanName = salesExpensePlanName;
        return this;
    }

    public SalesExpenseOrder SetCashAccountId(Guid? cashAccountId)
    {
        CashAccountId = cashAccountId;
        return this;
    }

    public SalesExpenseOrder SetCashAccountName(string cashAccountName)
    {
        CashAccountName = cashAccountName;
        return this;
    }

    public SalesExpenseOrder SetIsAutoCreated(bool? isAutoCreated)
    {
        IsAutoCreated = isAutoCreated;
        return this;
    }

    public SalesExpenseOrder SetAccountingPeriod(string accountingPeriod)
    {
        AccountingPeriod = accountingPeriod;
        return this;
    }

    public SalesExpenseOrder SetStatus(SalesExpenseOrderStatus? status)
    {
        // Replaces the status only and records no history entry, so callers that need one must
        // also call SetStatusHistories.
        Status = status;
        return this;
    }

    public SalesExpenseOrder SetStatusHistories(List<SalesExpenseOrderStatusHistory> statusHistories)
    {
        // Replaces the whole list rather than appending to it, so adding an entry means passing
        // the existing entries together with the new one.
        StatusHistories = statusHistories;
        return this;
    }

    public SalesExpenseOrder SetAuditTemplateId(Guid? auditTemplateId)
    {
        AuditTemplateId = auditTemplateId;
        return this;
    }

    public SalesExpenseOrder SetRemark(string remark)
    {
        Remark = remark;
        return this;
    }

    public SalesExpenseOrder SetClientId(Guid? clientId)
    {
        ClientId = clientId;
        return this;
    }

    public SalesExpenseOrder SetClientName(string clientName)
    {
        ClientName = clientName;
        return this;
    }

    public SalesExpenseOrder SetOwnerId(Guid? ownerId)
    {
        OwnerId = ownerId;
        return this;
    }

    public SalesExpenseOrder SetOwnerName(string ownerName)
    {
        OwnerName = ownerName;
        return this;
    }

    public SalesExpenseOrder SetProvince(string province)
    {
        Province = province;
        return this;
    }

    public SalesExpenseOrder SetCity(string city)
    {
        City = city;
        return this;
    }

    public SalesExpenseOrder SetDistrict(string district)
    {
        District = district;
        return this;
    }

    public SalesExpenseOrder SetStreet(string street)
    {
        Street = street;
        return this;
    }

    public SalesExpenseOrder SetAdCode(string adCode)
    {
        AdCode = adCode;
        return this;
    }

    public SalesExpenseOrder SetArea(string area)
    {
        Area = area;
        return this;
    }

    public SalesExpenseOrder SetVisits(List<int> visits)
    {
        Visits = visits;
        return this;
    }

    public SalesExpenseOrder SetOrganizationCode(string organizationCode)
    {
        OrganizationCode = organizationCode;
        return this;
    }

    /// <summary>
    /// The constructor does not call this, so creation data stays null until a caller supplies it;
    /// all three values are overwritten together.
    /// </summary>
    public SalesExpenseOrder SetCreationInfo(Guid? creatorId, string creatorName, DateTime? creationTime)
    {
        CreatorId = creatorId;
        CreatorName = creatorName;
        CreationTime = creationTime;
        return this;
    }

    /// <summary>
    /// Overwrites all three modification fields at once, so a null argument clears the field it
    /// maps to.
    /// </summary>
    public SalesExpenseOrder SetModificationInfo(Guid? lastModifierId, string lastModifierName, DateTime? lastModificationTime)
    {
        LastModifierId = lastModifierId;
        LastModifierName = lastModifierName;
        LastModificationTime = lastModificationTime;
        return this;
    }
}
