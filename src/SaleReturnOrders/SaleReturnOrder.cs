/*
 * Holds one sale return order as a row of the SaleReturnOrders table and a document in its search
 * index, with TenantId and Code forming the table key. Every business property has a private
 * setter and changes only through fluent Set methods, which assign the value and return the same
 * instance so calls can be chained. The internal constructor fills the order, warehouse, delivery,
 * product and status fields when the order is created. Client details arrive later in one
 * SetClientInfo call, and audit, inbound, creation, modification and deletion details each come
 * through their own grouped setter. AddPrintHistory is the one method that derives values: it
 * keeps the print history sorted and refreshes the count and first and last printer fields from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using AgentHub.Shared.TSCommonUtils.Util;

namespace SaleManagement.SaleReturnOrders;

/// <summary>
/// Attributes map the class to the SaleReturnOrders table and the SaleReturnOrders_index search
/// index. Properties marked SearchIndexSchema are searchable. Of the Json columns, only
/// AcceptanceList carries that mark, so StatusHistories, ProductList, AcceptanceWithOneProductList,
/// StatusList and PrintHistories are stored but not indexed. Visits is indexed as a LONG array and
/// DeliveryLocation as a GEO_POINT. Nullable enums such as Status, DifferenceType and
/// WriteOffMethod map to Int columns, and decimal amounts map to Double columns.
/// </summary>
[TSTable("SaleReturnOrders")]
[SearchIndexTable("SaleReturnOrders_index")]
public class SaleReturnOrder
{
    /// <summary>
    /// First part of the row key, so rows with the same Code under different tenants are distinct.
    /// It is set only by the constructor or SetTenantId.
    /// </summary>
    [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.Template)]
    [SearchIndexSchema]
    public Guid? TenantId { get; private set; }
    
    /// <summary>
    /// Second part of the row key, paired with TenantId. It is set only by the constructor or
    /// SetCode.
    /// </summary>
    [TSPrimaryKey("Code", PrimaryKeyType = TSPrimaryKeyType.Template)]
    [SearchIndexSchema]
    public string Code { get; private set; }

    /// <summary>
    /// 状态修改历史
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    public List<ReturnStatus> StatusHistories { get; private set; }
    
    #region 客户信息

    /// <summary>
    /// 客户id
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? ClientId { get; private set; }

    /// <summary>
    /// 客户名称
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string ClientName { get; private set; }

    /// <summary>
    /// 客户编码
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string ClientCode { get; private set; }

    /// <summary>
    /// 客户连锁类型
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? Chain { get; private set; }

    /// <summary>
    /// 客户上级
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? ParentId { get; private set; }

    /// <summary>
    /// 客户支付方式
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string PaymentType { get; private set; }
    
    /// <summary>
    /// 客户业务员
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? OwnerId { get; private set; }
    
    /// <summary>
    /// Display name paired with OwnerId. Both are filled by SetClientInfo or by their own setters,
    /// and nothing here keeps the two in step.
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string OwnerName { get; private set; }
    
    /// <summary>
    /// 客户省份
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string Province { get; private set; }

    /// <summary>
    /// 客户城市
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string City { get; private set; }

    /// <summary>
    /// 客户区域
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string District { get; private set; }

    /// <summary>
    /// 客户省市区街道
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string Street { get; private set; }

    /// <summary>
    /// 客户AdCode
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string AdCode { get; private set; }

    /// <summary>
    /// 客户所属区域（AdCode的前四位）
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string Area { get; private set; }

    /// <summary>
    /// 客户所属拜访区域
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Array)]
    [SearchIndexSchema(Aliyun.OTS.DataModel.Search.FieldType.LONG, IsArray = true)]
    public List<int> Visits { get; private set; }

    /// <summary>
    /// 组织编码
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string OrganizationCode { get; private set; }
    
    /// <summary>
    /// 组织Id
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? OrganizationId { get; private set; }
    
    /// <summary>
    /// 客户线路
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? LineId { get; private set; }
    /// <summary>
    /// Display name paired with LineId, filled together with it by SetClientInfo.
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string LineName { get; private set; }

    #endregion

    /// <summary>
    /// 库房Id
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? SalesWarehouseId { get; private set; }
    
    /// <summary>
    /// 库房名称
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string SalesWarehouseName { get; private set; }
    
    /// <summary>
    /// 落单方仓库Id
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? WarehouseId { get; private set; }
    
    /// <summary>
    /// 落单方仓库名称
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string WarehouseName { get; private set; }

    #region 订单信息

    /// <summary>
    /// 金额
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Double)]
    [SearchIndexSchema]
    public decimal? Amount { get; private set; }

    /// <summary>
    /// 接收人
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? TakerId { get; private set; }
    
    /// <summary>
    /// Display name for TakerId. The constructor sets neither taker field, so SetTakerId and
    /// SetTakerName have to be called separately.
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string TakerName { get; private set; }

    /// <summary>
    /// 是否有入库差异
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Bool)]
    [SearchIndexSchema]
    public bool? HasInboundDifference { get; private set; }
    
    /// <summary>
    /// 差异类型
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Int)]
    [SearchIndexSchema]
    public DifferenceType? DifferenceType { get; private set; }
    
    /// <summary>
    /// 差异金额
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Double)]
    [SearchIndexSchema]
    public decimal? InboundDifferenceAmount { get; private set; }
    
    /// <summary>
    /// 入库差是否已经处理
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Bool)]
    [SearchIndexSchema]
    public bool? IsDifferenceHandled { get; private set; }

    /// <summary>
    /// 入库差异处理任务编码
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string DifferenceHandleCode { get; private set; }

    /// <summary>
    /// 是否自提
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Bool)]
    [SearchIndexSchema]
    public bool? IsEmployeeDuty { get; private set; }

    /// <summary>
    /// 自提人
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public Guid? EmployeeId { get; private set; }

    /// <summary>
    /// 期望送货日期
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Int)]
    [SearchIndexSchema]
    public DateTime? DeliveryDate { get; private set; }

    /// <summary>
    /// 期望送货地址
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string DeliveryAddress { get; private set; }

    /// <summary>
    /// 期望送货经纬度
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema(Aliyun.OTS.DataModel.Search.FieldType.GEO_POINT)]
    public string DeliveryLocation { get; private set; }
    
    /// <summary>
    /// 期望送货联系人
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string DeliveryContact { get; private set; }
    
    /// <summary>
    /// 期望送货联系人电话
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string DeliveryContactPhone { get; private set; }

    /// <summary>
    /// 商品明细
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    public List<SaleReturnOrderItem> ProductList { get; private set; }
    
    /// <summary>
    /// 入库单商品明细
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    [SearchIndexSchema]
    public List<SaleReturnOrderItem> AcceptanceList { get; private set; }

    /// <summary>
    /// 面上商品展示
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    public List<SaleReturnOrderItem> AcceptanceWithOneProductList { get; private set; }

    /// <summary>
    /// 状态修改历史
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    public List<ReturnStatus> StatusList { get; private set; }

    /// <summary>
    /// 状态
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Int)]
    [SearchIndexSchema]
    public SaleReturnOrderStatus? Status { get; private set; }
    
    /// <summary>
    /// 订单后续步骤
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.String)]
    [SearchIndexSchema]
    public string State { get; private set; }

    /// <summary>
    /// 单据照片
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Array)]
    public List<string> PhotoList { get; private set; }

    /// <summary>
    /// 是否已审核
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Bool)]
    [SearchIndexSchema]
    public bool? IsAudited { get; private set; }
    
    /// <summary>
    /// 是否是空退单
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Bool)]
    [SearchIndexSchema]
    public bool? IsEmpty { get; private set; }
    
    /// <summary>
    /// 对账单编码
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string AccountStatementCode { get; private set; }
    
    /// <summary>
    /// 退货任务编码
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string ReturnTaskCode { get; private set; }

    /// <summary>
    /// 核销方式
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public SaleReturnOrderWriteOffMethod? WriteOffMethod { get; private set; }

    /// <summary>
    /// 打印次数
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public long? PrintCount { get; private set; }
    
    /// <summary>
    /// 第1次打印人Id
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? FirstPrinterId { get; private set; }
    
    /// <summary>
    /// 第1次打印人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string FirstPrinterName { get; private set; }
    
    /// <summary>
    /// 第1次打印时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public long? FirstPrintTime { get; private set; }
    
    /// <summary>
    /// 最后1次打印ID
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? LastPrinterId { get; private set; }
    
    /// <summary>
    /// 最后1次打印名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string LastPrinterName { get; private set; }
    
    /// <summary>
    /// 最后一次打印时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public long? LastPrintTime { get; private set; }
    
    /// <summary>
    /// 打印历史
    /// </summary>
    [TSColumn(ColumnType = TSColumnType.Json)]
    public List<PrintHistory> PrintHistories { get; private set; }
    
    /// <summary>
    /// 备注
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string Remark { get; private set; }
    /// <summary>
    /// 客户单号
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string ClientOrderCode { get; private set; }

    /// <summary>
    /// 审核时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public DateTime? AuditTime { get; private set; }

    /// <summary>
    /// 审核人
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? AuditorId { get; private set; }
    
    /// <summary>
    /// 审核人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string AuditorName { get; private set; }

    /// <summary>
    /// 入库时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public DateTime? InboundTime { get; private set; }
    
    /// <summary>
    /// 入库人
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? InbounderId { get; private set; }
    
    /// <summary>
    /// 入库人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string InbounderName { get; private set; }

    /// <summary>
    /// 配送单单号
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string DispatchOrderCode { get; private set; }
    
    /// <summary>
    /// 客户应收余额
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Double)]
    public decimal? ReceivableBalance { get; private set; }
    
    #endregion
    
    #region 通用字段

    /// <summary>
    /// 创建人id
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? CreatorId { get; set; }
    /// <summary>
    /// 创建人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string CreatorName { get; set; }
    /// <summary>
    /// 创建时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public DateTime? CreationTime { get; set; }

    /// <summary>
    /// 更新人id
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? LastModifierId { get; set; }
    /// <summary>
    /// 更新人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string LastModifierName { get; set; }
    /// <summary>
    /// 更新时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public DateTime? LastModificationTime { get; set; }

    /// <summary>
    /// 是否删除
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Bool)]
    public bool? IsDeleted { get; set; }
    /// <summary>
    /// 删除人Id
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public Guid? DeleterId { get; set; }
    /// <summary>
    /// 删除人名称
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.String)]
    public string DeleterName { get; set; }
    /// <summary>
    /// 删除时间
    /// </summary>
    [SearchIndexSchema]
    [TSColumn(ColumnType = TSColumnType.Int)]
    public DateTime? DeletionTime { get; set; }
    #endregion
    

    /// <summary>
    /// Leaves every property null, including PrintCount, IsDeleted and all the list properties,
    /// unlike the internal constructor. AddPrintHistory on such an instance still creates a
    /// PrintHistories list, but PrintCount stays null, because null plus one is null for a nullable
    /// long in C#.
    /// </summary>
    public SaleReturnOrder()
    {
    }

    /// <summary>
    /// Builds a new order from its creation-time values, routing each one through its Set method
    /// rather than assigning it directly. Client, taker, inbound difference, self-pickup, dispatch,
    /// audit and inbound fields are not parameters, so they stay null until their own setters run.
    /// </summary>
    internal SaleReturnOrder(
        string code, Guid? tenantId, 
        Guid? salesWarehouseId, string salesWarehouseName, 
        Guid? warehouseId, string warehouseName,
        decimal? amount,
        DateTime? deliveryDate, string deliveryAddress, string deliveryLocation, string deliveryContact, string deliveryContactPhone,
        List<SaleReturnOrderItem> productList, List<SaleReturnOrderItem> acceptanceList, List<ReturnStatus> statusList,
        SaleReturnOrderStatus? status, string state, List<string> photoList, bool? isEmpty, bool? isAudited, 
        string accountStatementCode, string returnTaskCode, 
        SaleReturnOrderWriteOffMethod? writeOffMethod, decimal? receivableBalance,
        string remark, string clientOrderCode)
    {
        SetCode(code);
        SetTenantId(tenantId);
        SetSalesWarehouseId(salesWarehouseId);
        SetSalesWarehouseName(salesWarehouseName);
        SetWarehouseId(warehouseId);
        SetWarehouseName(warehouseName);
        // Amount is stored as passed in; the constructor does not total it from productList.
        SetAmount(amount);
        SetDeliveryDate(deliveryDate);
        SetDeliveryAddress(deliveryAddress);
        SetDeliveryLocation(deliveryLocation);
        SetDeliveryContact(deliveryContact);
        SetDeliveryContactPhone(deliveryContactPhone);
        // productList and acceptanceList are stored as references. Passing the same list for both
        // makes the two properties share one instance, and later changes the caller makes to
        // either list show up in this order.
        SetProductList(productList);
        SetAcceptanceList(acceptanceList);
        // Both status lists start empty rather than null, so callers can append to them right
        // after creation.
        StatusList = new List<ReturnStatus>();
        StatusHistories = new List<ReturnStatus>();
        SetStatus(status);
        SetState(state);
        SetPhotoList(photoList);
        SetIsEmpty(isEmpty);
        SetIsAudited(isAudited);
        SetAccountStatementCode(accountStatementCode);
        SetReturnTaskCode(returnTaskCode);
        SetWriteOffMethod(writeOffMethod);
        SetRemark(remark);
        SetReceivableBalance(receivableBalance);

        // A new order starts with zero prints so that AddPrintHistory's increment produces 1, 2,
        // and so on. IsDeleted starts as an explicit false rather than null.
        PrintCount = 0;
        IsDeleted = false;
        SetClientOrderCode(clientOrderCode);
    }

    /// <summary>
    /// Like every Set method here, it assigns without checks, accepts null and returns this so
    /// calls can be chained.
    /// </summary>
    public SaleReturnOrder SetCode(string code)
    {
        Code = code;
        return this;
    }

    public SaleReturnOrder SetTenantId(Guid? tenantId)
    {
        TenantId = tenantId;
        return this;
    }

    /// <summary>
    /// Replaces the whole history list with the given reference. It does not append, and StatusList
    /// is left untouched.
    /// </summary>
    public SaleReturnOrder SetStatusHistories(List<ReturnStatus> statusHistories)
    {
        this.StatusHistories = statusHistories;
        return this;
    }

    /// <summary>
    /// Each client setter changes one field. SetClientInfo calls all of them except SetPaymentType.
    /// </summary>
    public SaleReturnOrder SetClientId(Guid? clientId)
    {
        this.ClientId = clientId;
        return this;
    }

    public SaleReturnOrder SetClientName(string clientName)
    {
        this.ClientName = clientName;
        return this;
    }

    public SaleReturnOrder SetClientCode(string clientCode)
    {
        this.ClientCode = clientCode;
        return this;
    }

    public SaleReturnOrder SetChain(Guid? chain)
    {
        this.Chain = chain;
        return this;
    }

    public SaleReturnOrder SetParentId(Guid? parentId)
    {
        this.ParentId = parentId;
        return this;
    }

    public SaleReturnOrder SetPaymentType(string paymentType)
    {
        this.PaymentType = paymentType;
        return this;
    }

    public SaleReturnOrder SetOwnerId(Guid? ownerId)
    {
        OwnerId = ownerId;
        return this;
    }

    public SaleReturnOrder SetOwnerName(string ownerName)
    {
        OwnerName = ownerName;
        return this;
    }

    public SaleReturnOrder SetProvince(string province)
    {
        this.Province = province;
        return this;
    }

    public SaleReturnOrder SetCity(string city)
    {
        this.City = city;
        return this;
    }

    public SaleReturnOrder SetDistrict(string district)
    {
        this.District = district;
        return this;
    }

    public SaleReturnOrder SetStreet(string street)
    {
        this.Street = street;
        return this;
    }

    public SaleReturnOrder SetAdCode(string adCode)
    {
        this.AdCode = adCode;
        return this;
    }

    public SaleReturnOrder SetArea(string area)
    {
        this.Area = area;
        return this;
    }

    /// <summary>
    /// Stores the list reference as given, and a null list stays null.
    /// </summary>
    public SaleReturnOrder SetVisits(List<int> visits)
    {
        this.Visits = visits;
        return this;
    }

    public SaleReturnOrder SetOrganizationCode(string organizationCode)
    {
        OrganizationCode = organizationCode;
        return this;
    }

    public SaleReturnOrder SetOrganizationId(Guid? organizationId)
    {
        OrganizationId = organizationId;
        return this;
    }

    public SaleReturnOrder SetLineId(Guid? lineId)
    {
        LineId = lineId;
        return this;
    }

    public SaleReturnOrder SetLineName(string lineName)
    {
        LineName = lineName;
        return this;
    }

    /// <summary>
    /// Copies one client snapshot onto the order in a single call by running each single-field
    /// setter in turn. Every argument overwrites its property, so passing null clears that field;
    /// earlier values are not merged. PaymentType is not a parameter and keeps its previous value.
    /// area is stored as given and is not computed from adCode here.
    /// </summary>
    public SaleReturnOrder SetClientInfo(
        Guid? clientId,
        string clientName,
        string clientCode,
        Guid? chain,
        Guid? parentId,
        Guid? ownerId,
        string ownerName,
        string province,
        string city,
        string district,
        string street,
        string adCode,
        string area,
        List<int> visits,
        string organizationCode,
        Guid? organizationId,
        Guid? lineId,
        string lineName)
    {
        SetClientId(clientId);
        SetClientName(clientName);
        SetClientCode(clientCode);
        SetChain(chain);
        SetParentId(parentId);
        SetOwnerId(ownerId);
        SetOwnerName(ownerName);
        SetProvince(province);
        SetCity(city);
        SetDistrict(district);
        SetStreet(street);
        SetAdCode(adCode);
        SetArea(area);
        SetVisits(visits);
        SetOrganizationCode(organizationCode);
        SetOrganizationId(organizationId);
        SetLineId(lineId);
        SetLineName(lineName);
        return this;
    }
    
    /// <summary>
    /// Sets the sales warehouse only. WarehouseId and WarehouseName are separate fields with their
    /// own setters.
    /// </summary>
    public SaleReturnOrder SetSalesWarehouseId(Guid? salesWarehouseOrder)
    {
        SalesWarehouseId = salesWarehouseOrder;
        return this;
    }

    public SaleReturnOrder SetSalesWarehouseName(string salesWarehouseName)
    {
        SalesWarehouseName = salesWarehouseName;
        return this;
    }

    public SaleReturnOrder SetWarehouseId(Guid? warehouseId)
    {
        this.WarehouseId = warehouseId;
        return this;
    }

    public SaleReturnOrder SetWarehouseName(string warehouseName)
    {
        this.WarehouseName = warehouseName;
        return this;
    }
    
    /// <summary>
    /// Amount is not derived from ProductList or AcceptanceList; the caller supplies it.
    /// </summary>
    public SaleReturnOrder SetAmount(decimal? amount)
    {
        this.Amount = amount;
        return this;
    }

    public SaleReturnOrder SetTakerId(Guid? takerId)
    {
        this.TakerId = takerId;
        return this;
    }

    public SaleReturnOrder SetTakerName(string takerName)
    {
        this.TakerName = takerName;
        return this;
    }
    
    /// <summary>
    /// HasInboundDifference, DifferenceType, InboundDifferenceAmount, IsDifferenceHandled and
    /// DifferenceHandleCode each have an independent setter. None of them updates the others, so
    /// callers keep them consistent by setting them together.
    /// </summary>
    public SaleReturnOrder SetHasInboundDifference(bool? hasInboundDifference)
    {
        this.HasInboundDifference = hasInboundDifference;
        return this;
    }

    public SaleReturnOrder SetDifferenceType(DifferenceType? differenceType)
    {
        this.DifferenceType = differenceType;
        return this;
    }
    
    public SaleReturnOrder SetInboundDifferenceAmount(decimal? inboundDifferenceAmount)
    {
        this.InboundDifferenceAmount = inboundDifferenceAmount;
        return this;
    }

    public SaleReturnOrder SetIsDifferenceHandled(bool? isDifferenceHandled)
    {
        this.IsDifferenceHandled = isDifferenceHandled;
        return this;
    }
    
    public SaleReturnOrder SetDifferenceHandleCode(string differenceHandleCode)
    {
        DifferenceHandleCode = differenceHandleCode;
        return this;
    }
    

    /// <summary>
    /// IsEmployeeDuty and EmployeeId are set independently, and neither setter checks the other.
    /// </summary>
    public SaleReturnOrder SetIsEmployeeDuty(bool? isEmployeeDuty)
    {
        this.IsEmployeeDuty = isEmployeeDuty;
        return this;
    }

    public SaleReturnOrder SetEmployeeId(Guid? employeeId)
    {
        this.EmployeeId = employeeId;
        return this;
    }

    public SaleReturnOrder SetDeliveryDate(DateTime? deliveryDate)
    {
        this.DeliveryDate = deliveryDate;
        return this;
    }

    public SaleReturnOrder SetDeliveryAddress(string deliveryAddress)
    {
        this.DeliveryAddress = deliveryAddress;
        return this;
    }
    
    /// <summary>
    /// Stored unchanged. The search index treats this column as a geo point, so the string has to
    /// be in a form that index type accepts.
    /// </summary>
    public SaleReturnOrder SetDeliveryLocation(string deliveryLocation)
    {
        this.DeliveryLocation = deliveryLocation;
        return this;
    }

    public SaleReturnOrder SetDeliveryContact(string deliveryContact)
    {
        this.DeliveryContact = deliveryContact;
        return this;
    }

    public SaleReturnOrder SetDeliveryContactPhone(string deliveryContactPhone)
    {
        this.DeliveryContactPhone = deliveryContactPhone;
        return this;
    }

    /// <summary>
    /// Replaces the product list reference and leaves both acceptance lists and Amount as they are.
    /// </summary>
    public SaleReturnOrder SetProductList(List<SaleReturnOrderItem> productList)
    {
        this.ProductList = productList;
        return this;
    }

    public SaleReturnOrder SetAcceptanceList(List<SaleReturnOrderItem> acceptanceList)
    {
        AcceptanceList = acceptanceList;
        return this;
    }

    /// <summary>
    /// Replaces the list reference outright. StatusHistories is a separate list and is not touched.
    /// </summary>
    public SaleReturnOrder SetStatusList(List<ReturnStatus> statusList)
    {
        this.StatusList = statusList;
        return this;
    }

    /// <summary>
    /// Sets Status only; StatusList, StatusHistories and State are not updated by this call.
    /// </summary>
    public SaleReturnOrder SetStatus(SaleReturnOrderStatus? status)
    {
        this.Status = status;
        return this;
    }

    public SaleReturnOrder SetState(string state)
    {
        this.State = state;
        return this;
    }
    
    public SaleReturnOrder SetPhotoList(List<string> photoList)
    {
        PhotoList = photoList;
        return this;
    }

    public SaleReturnOrder SetIsEmpty(bool? isEmpty)
    {
        this.IsEmpty = isEmpty;
        return this;
    }

    public SaleReturnOrder SetIsAudited(bool? isAudited)
    {
        IsAudited = isAudited;
        return this;
    }

    public SaleReturnOrder SetAccountStatementCode(string accountStatementCode)
    {
        AccountStatementCode = accountStatementCode;
        return this;
    }

    public SaleReturnOrder SetReturnTaskCode(string returnTaskCode)
    {
        ReturnTaskCode = returnTaskCode;
        return this;
    }

    public SaleReturnOrder SetWriteOffMethod(SaleReturnOrderWriteOffMethod? writeOffMethod)
    {
        WriteOffMethod = writeOffMethod;
        return this;
    }

    public SaleReturnOrder SetRemark(string remark)
    {
        Remark = remark;
        return this;
    }

    public SaleReturnOrder SetClientOrderCode(string clientOrderCode)
    {
        ClientOrderCode = clientOrderCode;
        return this;
    }

    /// <summary>
    /// The balance is stored as the caller supplies it, and nothing here computes it from Amount.
    /// </summary>
    public SaleReturnOrder SetReceivableBalance(decimal? receivableBalance)
    {
        ReceivableBalance = receivableBalance;
        return this;
    }

    /// <summary>
    /// Creation time is a required, non-nullable DateTime here. The modification, deletion, audit
    /// and inbound setters accept null and can therefore clear their times.
    /// </summary>
    public SaleReturnOrder SetCreationInfo(DateTime creationTime, Guid? creatorId, string creatorName)
    {
        CreationTime = creationTime;
        CreatorId = creatorId;
        CreatorName = creatorName;
        return this;
    }

    /// <summary>
    /// Overwrites all three modification fields, so passing null clears them instead of keeping the
    /// old values.
    /// </summary>
    public SaleReturnOrder SetModificationInfo(DateTime? modificationTime, Guid? modifierId, string modifierName)
    {
        LastModificationTime = modificationTime;
        LastModifierId = modifierId;
        LastModifierName = modifierName;
        return this;
    }

    /// <summary>
    /// Records who deleted the order and when, but does not touch IsDeleted. That flag is a public
    /// property set separately.
    /// </summary>
    public SaleReturnOrder SetDeletionInfo(DateTime? deletionTime, Guid? deleterId, string deleterName)
    {
        DeletionTime = deletionTime;
        DeleterId = deleterId;
        DeleterName = deleterName;
        return this;
    }

    /// <summary>
    /// Fills the three audit fields together. IsAudited is not changed here and needs its own
    /// SetIsAudited call.
    /// </summary>
    public SaleReturnOrder SetAuditInfo(DateTime? auditTime, Guid? auditorId, string auditorName)
    {
        AuditTime = auditTime;
        AuditorId = auditorId;
        AuditorName = auditorName;
        return this;
    }
    
    /// <summary>
    /// Fills the three inbound fields together. AcceptanceList and the inbound difference fields
    /// are left as they are.
    /// </summary>
    public SaleReturnOrder SetInboundInfo(DateTime? inboundTime, Guid? inbounderId, string inbounderName)
    {
        InboundTime = inboundTime;
        InbounderId = inbounderId;
        InbounderName = inbounderName;
        return this;
    }

    /// <summary>
    /// Records one print and recomputes the print summary fields from the whole history, so they
    /// stay consistent whatever order prints arrive in. printHistory must not be null, because the
    /// sort reads PrintTime from every entry.
    /// </summary>
    public SaleReturnOrder AddPrintHistory(PrintHistory printHistory)
    {
        // Uses lifted nullable addition. After the internal constructor the count goes 0, 1, 2 and
        // so on, while on an order built by the parameterless constructor it stays null.
        PrintCount = PrintCount + 1;
        // A null history is replaced by a new list. An empty one is also replaced, which has the
        // same result.
        if (PrintHistories.IsNullOrEmpty())
        {
            PrintHistories = new List<PrintHistory>();
        }
            
        // 添加本次打印
        PrintHistories.Add(printHistory);
        // 按照第一次打印排序
        PrintHistories = PrintHistories.OrderBy(x => x.PrintTime).ToList();
            
        // 设置第一次打印
        var firstPrintHistory = PrintHistories.First();
        // OrderBy is a stable sort, so entries with equal PrintTime keep their insertion order.
        // For example, prints added at 10:00 and then at 09:00 sort to 09:00, 10:00, so the
        // first-print fields take the 09:00 entry even though it was recorded second.
        FirstPrinterId = firstPrintHistory.PrinterId;
        FirstPrinterName = firstPrintHistory.PrinterName;
        // Stored as Unix milliseconds in a long column. For example, 1970-01-01T00:00:01Z is
        // stored as 1000.
        FirstPrintTime = firstPrintHistory.PrintTime.ToUnixTimeMilliseconds();
            
        // 设置最后一次打印
        var lastPrintHistory = PrintHistories.Last();
        // After a single print, the first and last fields refer to the same entry. The last fields
        // follow the latest PrintTime, not the entry most recently added.
        LastPrinterId = lastPrintHistory.PrinterId;
        LastPrinterName = lastPrintHistory.PrinterName;
        // Uses the same millisecond encoding as FirstPrintTime, so the two values can be compared
        // directly.
        LastPrintTime = lastPrintHistory.PrintTime.ToUnixTimeMilliseconds();
        return this;
    }

    /// <summary>
    /// 面上商品展示
    /// </summary>
    public SaleReturnOrder SetAcceptanceWithOneProductList(List<SaleReturnOrderItem> acceptanceWithOneProductList)
    {
        // Replaces the list reference, and passing null clears it.
        AcceptanceWithOneProductList = acceptanceWithOneProductList;
        return this;
    }

    /// <summary>
    /// 面上商品展示
    /// </summary>
    public void AddAcceptanceWithOneProductList(SaleReturnOrderItem item)
    {
        // Creates the list when it is null. An empty list is also swapped for a new one, with the
        // same result.
        if (AcceptanceWithOneProductList.IsNullOrEmpty())
        {
            AcceptanceWithOneProductList = new List<SaleReturnOrderItem>();
        }
        // A null item is skipped, but the list has already been created, so after this call the
        // property is never null. The method returns void, so unlike the setters it cannot be
        // chained.
        if (item != null)
        {
            AcceptanceWithOneProductList.Add(item);
        }
    }

    /// <summary>
    /// Stores the dispatch order code and changes nothing else on the order.
    /// </summary>
    public SaleReturnOrder SetDispatchOrderCode(string dispatchOrderCode)
    {
        DispatchOrderCode = dispatchOrderCode;
        return this;
    }
    
}
