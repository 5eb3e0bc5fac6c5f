/*
 * Holds one sales order as a flat record that attributes map to a table row keyed by TenantId and
 * Code, with most fields also marked for a search index. Most setters assign one value and return
 * the same instance so calls can be chained, while a few methods keep derived values in step:
 * AddSalesProduct grows TotalReceivable, SetClientInfo derives VisitToOrder from today's weekday,
 * and AddPrintHistory re-sorts print records and refreshes the first and last printer fields. The
 * static checks compare an original order with an edited one and throw UserFriendlyException to
 * refuse a change. ReloadPrice then rebuilds the item list that matches the order status and
 * recomputes item amounts, profit figures and order totals in place.
 */
using AgentHub.Shared.Auditing.Contracts;
using AgentHub.Shared.Common;
using AgentHub.Shared.Common.Helpers;
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using Newtonsoft.Json;
using SaleManagement.Activities;
using SaleManagement.SalesOrders.Constants;
using SaleManagement.ToDoModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Volo.Abp;
using Aliyun.OTS.DataModel.Search;
using Volo.Abp.Guids;

namespace SaleManagement.SalesOrders
{
    /// <summary>
    /// 销售单
    /// </summary>
    [TSTable("SalesOrders")]
    [SearchIndexTable("SalesOrders_index")]
    public class SalesOrder : IHasClientInfo
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.Attribute)]
        [SearchIndexSchema]
        public Guid? TenantId { get; private set; }

        /// <summary>
        /// 销售单号
        /// </summary>
        [TSPrimaryKey("Code", PrimaryKeyType = TSPrimaryKeyType.Attribute)]
        [SearchIndexSchema]
        public string Code { get; private set; }

        /// <summary>
        /// 终端id
        /// </summary>
        [TSColumn("ClientId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ClientId { get; private set; }

        /// <summary>
        /// 终端名称
        /// </summary>
        [TSColumn("ClientName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientName { get; private set; }

        /// <summary>
        /// 终端编码
        /// </summary>
        [TSColumn("ClientCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientCode { get; private set; }

        /// <summary>
        /// 连锁id
        /// </summary>
        [TSColumn("Chain", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? Chain { get; private set; }

        /// <summary>
        /// 父节点Id
        /// </summary>
        [TSColumn("ParentId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ParentId { get; private set; }

        /// <summary>
        /// 负责人id
        /// </summary>
        [TSColumn("OwnerId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? OwnerId { get; private set; }

        /// <summary>
        /// 负责人名称
        /// </summary>
        [TSColumn("OwnerName", ColumnType = TSColumnType.String)]
        public string OwnerName { get; private set; }

        /// <summary>
        /// 客户省份
        /// </summary>
        [TSColumn("Province", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Province { get; private set; }

        /// <summary>
        /// 客户城市
        /// </summary>
        [TSColumn("City", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string City { get; private set; }

        /// <summary>
        /// 客户区/县
        /// </summary>
        [TSColumn("District", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string District { get; private set; }

        /// <summary>
        /// 街道/乡镇
        /// </summary>
        [TSColumn("Street", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Street { get; private set; }

        /// <summary>
        /// 地区码
        /// </summary>
        [TSColumn("AdCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string AdCode { get; private set; }

        /// <summary>
        /// 片区
        /// </summary>
        [TSColumn("Area", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Area { get; private set; }

        /// <summary>
        /// 客户拜访日
        /// </summary>
        [TSColumn("Visits", ColumnType = TSColumnType.PrimitiveArray)]
        [SearchIndexSchema(FieldType.LONG, null, false, IsArray = true)]
        public List<int> Visits { get; private set; }

        /// <summary>
        /// 客户订货日
        /// </summary>
        [TSColumn("OrderPlans", ColumnType = TSColumnType.PrimitiveArray)]
        [SearchIndexSchema(FieldType.LONG, null, false, IsArray = true)]
        public List<int> OrderPlans { get; private set; }

        /// <summary>
        /// 是否在订货日
        /// </summary>
        [TSColumn("VisitToOrder", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? VisitToOrder { get; private set; }

        /// <summary>
        /// 组织机构编码
        /// </summary>
        [TSColumn("OrganizationCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string OrganizationCode { get; private set; }

        /// <summary>
        /// 组织机构Id
        /// </summary>
        [TSColumn("OrganizationId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? OrganizationId { get; private set; }

        /// <summary>
        /// 配送日期
        /// </summary>
        [TSColumn("DeliveryDate", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? DeliveryDate { get; private set; }

        /// <summary>
        /// 配送地址
        /// </summary>
        [TSColumn("DeliveryAddress", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryAddress { get; private set; }

        /// <summary>
        /// 配送坐标
        /// </summary>
        [TSColumn("DeliveryLocation", ColumnType = TSColumnType.String)]
        [SearchIndexSchema(FieldType.GEO_POINT, null, false)]
        public string DeliveryLocation { get; private set; }

        /// <summary>
        /// 配送联系人
        /// </summary>
        [TSColumn("DeliveryContact", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryContact { get; private set; }

        /// <summary>
        /// 配送联系人手机号
        /// </summary>
        [TSColumn("DeliveryContactPhone", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryContactPhone { get; private set; }

        /// <summary>
        /// 意向货品列表
        /// </summary>
        [TSColumn("IntentionProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> IntentionProductList { get; private set; }

        /// <summary>
        /// 销售货品列表
        /// </summary>
        [TSColumn("SalesProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> SalesProductList { get; private set; }

        /// <summary>
        /// 确认销售货品列表
        /// </summary>
        [TSColumn("ConfirmedSalesProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> ConfirmedSalesProductList { get; private set; }

        /// <summary>
        /// 配货货品列表
        /// </summary>
        [TSColumn("SelectionProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> SelectionProductList { get; private set; }

        /// <summary>
        /// 复核货品列表
        /// </summary>
        [TSColumn("CheckProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> CheckProductList { get; private set; }

        /// <summary>
        /// 出库货品列表
        /// </summary>
        [TSColumn("OutboundProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> OutboundProductList { get; private set; }

        /// <summary>
        /// 送货货品列表
        /// </summary>
        [TSColumn("DeliveryProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> DeliveryProductList { get; private set; }

        /// <summary>
        /// 拒收货品列表
        /// </summary>
        [TSColumn("RejectProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> RejectProductList { get; private set; }

        /// <summary>
        /// 拒收入库货品列表
        /// </summary>
        [TSColumn("RejectInboundProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> RejectInboundProductList { get; private set; }

        /// <summary>
        /// 终点单商品列表
        /// </summary>
        [TSColumn("LastAmendProductList", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<SalesOrderItem> LastAmendProductList { get; private set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [TSColumn("Status", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public SOStatus? Status { get; private set; }

        /// <summary>
        /// 状态记录
        /// </summary>
        [TSColumn("StatusHistories", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema]
        public List<StatusHistory> StatusHistories { get; private set; }

        /// <summary>
        /// 最后操纵人
        /// </summary>
        [TSColumn("LastActionBy", ColumnType = TSColumnType.String)]
        public string LastActionBy { get; private set; }

        /// <summary>
        /// 最后操作时间
        /// </summary>
        [TSColumn("LastActionAt", ColumnType = TSColumnType.Int)]
        public DateTime? LastActionAt { get; private set; }

        /// <summary>
        /// 配送完成时间
        /// </summary>
        [TSColumn("DeliveryCompleteDateTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? DeliveryCompleteDateTime { get; private set; }

        /// <summary>
        /// 状态
        /// </summary>
        [TSColumn("State", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string State { get; private set; }

        /// <summary>
        /// 是否异常
        /// </summary>
        [TSColumn("IsInException", ColumnType = TSColumnType.PrimitiveBool)]
        public bool? IsInException { get; private set; }

        /// <summary>
        /// 客户所属线路
        /// </summary>
        [TSColumn("LineId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LineId { get; private set; }

        /// <summary>
        /// 客户所属线路名称
        /// </summary>
        [TSColumn("LineName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LineName { get; private set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        [TSColumn("Address", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Address { get; private set; }

        /// <summary>
        /// 是否需要发票
        /// </summary>
        [TSColumn("NeedInvoice", ColumnType = TSColumnType.PrimitiveBool)]
        public bool? NeedInvoice { get; private set; }

        /// <summary>
        /// 账户流水数据
        /// </summary>
        [TSColumn("AccountStatementItems", ColumnType = TSColumnType.Json)]
        public List<AccountStatementItem> AccountStatementItems { get; private set; }

        /// <summary>
        /// 免费货品费用化列表
        /// </summary>
        [TSColumn("FreeProductExpenseApplicationOrderInfoList", ColumnType = TSColumnType.Json)]
        public List<FreeProductExpenseApplicationOrderInfo> FreeProductExpenseApplicationOrderInfoList { get; private set; }

        /// <summary>
        /// 总应收
        /// </summary>
        [TSColumn("TotalReceivable", ColumnType = TSColumnType.Double)]
        [SearchIndexSchema]
        public decimal? TotalReceivable { get; private set; }

        /// <summary>
        /// 账户流水应收对冲余额
        /// </summary>
        [TSColumn("AccountStatementBalance", ColumnType = TSColumnType.Double)]
        [SearchIndexSchema]
        public decimal? AccountStatementBalance { get; private set; }

        /// <summary>
        /// 账户流水应收账对冲金额
        /// </summary>
        [TSColumn("AccountStatementTotal", ColumnType = TSColumnType.Double)]
        [SearchIndexSchema]
        public decimal? AccountStatementTotal { get; private set; }

        /// <summary>
        /// 应收余额
        /// </summary>
        [TSColumn("ReceivableBalance", ColumnType = TSColumnType.Double)]
        [SearchIndexSchema]
        public decimal? ReceivableBalance { get; private set; }

        /// <summary>
        /// 应收账龄
        /// </summary>
        [TSColumn("ReceivableDays", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public int? ReceivableDays { get; private set; }

        /// <summary>
        /// 订单分录数
        /// </summary>
        [TSColumn("EntryNumber", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public int? EntryNumber { get; private set; }

        /// <summary>
        /// 是否客户自提
        /// </summary>
        [TSColumn("IsSelfPickUp", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsSelfPickUp { get; private set; }

        /// <summary>
        /// 是否加急单
        /// </summary>
        [TSColumn("IsUrgent", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsUrgent { get; private set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [TSColumn("PrintCount", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public long? PrintCount { get; private set; }

        /// <summary>
        /// 第一次打印人Id
        /// </summary>
        [TSColumn("FirstPrinterId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? FirstPrinterId { get; private set; }

        /// <summary>
        /// 第一次打印人姓名
        /// </summary>
        [TSColumn("FirstPrinterName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string FirstPrinterName { get; private set; }

        /// <summary>
        /// 第一次打印时间
        /// </summary>
        [TSColumn("FirstPrintTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public long? FirstPrintTime { get; private set; }

        /// <summary>
        /// 最近一次打印人Id
        /// </summary>
        [TSColumn("LastPrinterId", ColumnType = TSColumnType.String)]
        public Guid? LastPrinterId { get; private set; }

        /// <summary>
        /// 最近一次打印人姓名
        /// </summary>
        [TSColumn("LastPrinterName", ColumnType = TSColumnType.String)]
        public string LastPrinterName { get; private set; }

        /// <summary>
        /// 最近一次打印时间
        /// </summary>
        [TSColumn("LastPrintTime", ColumnType = TSColumnType.Int)]
        public long? LastPrintTime { get; private set; }

        /// <summary>
        /// 打印记录
        /// </summary>
        [TSColumn("PrintHistories", ColumnType = TSColumnType.Json)]
        public List<PrintHistory> PrintHistories { get; private set; }

        /// <summary>
        /// 备注
        /// </summary>
        [TSColumn("Remark", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Remark { get; private set; }

        /// <summary>
        /// 拒收备注
        /// </summary>
        [TSColumn("RejectionRemark", ColumnType = TSColumnType.String)]
        public string RejectionRemark { get; private set; }

        /// <summary>
        /// 回仓工作任务Code
        /// </summary>
        [TSColumn("ReturnTaskCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ReturnTaskCode { get; private set; }

        #region AuditableEntity
        /// <summary>
        /// 创建人Id
        /// </summary>
        [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? CreatorId { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string CreatorName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [TSColumn("CreationTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// 最后修改人Id
        /// </summary>
        [TSColumn("LastModifierId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LastModifierId { get; set; }

        /// <summary>
        /// 最后修改人姓名
        /// </summary>
        [TSColumn("LastModifierName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LastModifierName { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        [TSColumn("LastModificationTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? LastModificationTime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        [TSColumn("IsDeleted", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// 删除人Id
        /// </summary>
        [TSColumn("DeleterId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? DeleterId { get; set; }

        /// <summary>
        /// 删除人姓名
        /// </summary>
        [TSColumn("DeleterName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeleterName { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        [TSColumn("DeletionTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? DeletionTime { get; set; }
        #endregion

        /// <summary>
        /// 客服审核通过时间
        /// </summary>
        [TSColumn("ConfirmTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? ConfirmTime { get; set; }

        /// <summary>
        /// 活动列表
        /// </summary>
        [TSColumn("ActivityList", ColumnType = TSColumnType.Json)]
        public List<ActivityItem> ActivityList { get; private set; }

        /// <summary>
        /// 促销货品总金额
        /// </summary>
        [TSColumn("PromotionTotalAmount", ColumnType = TSColumnType.Double)]
        public decimal? PromotionTotalAmount { get; private set; }

        /// <summary>
        /// 最大订单总金额活动Id
        /// </summary>
        [TSColumn("TotalAmountActivityId", ColumnType = TSColumnType.String)]
        public Guid? TotalAmountActivityId { get; private set; }

        /// <summary>
        /// 促销货品总金额折扣
        /// </summary>
        [TSColumn("PromotionTotalDiscount", ColumnType = TSColumnType.Double)]
        public decimal? PromotionTotalDiscount { get; private set; }

        /// <summary>
        /// 最大订单总金额折扣活动Id
        /// </summary>
        [TSColumn("TotalDiscountActivityId", ColumnType = TSColumnType.String)]
        public Guid? TotalDiscountActivityId { get; private set; }

        /// <summary>
        /// 货品总金额（使用活动价）
        /// </summary>
        [TSColumn("ActivityTotalAmount", ColumnType = TSColumnType.Double)]
        public decimal? ActivityTotalAmount { get; private set; }

        /// <summary>
        /// 赠送货品金额
        /// </summary>
        [TSColumn("FreeAmount", ColumnType = TSColumnType.Double)]
        public decimal? FreeAmount { get; private set; }

        /// <summary>
        /// 货品总金额
        /// </summary>
        [TSColumn("TotalAmount", ColumnType = TSColumnType.Double)]
        public decimal? TotalAmount { get; private set; }

        /// <summary>
        /// 拒收入库状态
        /// </summary>
        [TSColumn("RejectionStatus", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public RejectionStatus? RejectionStatus { get; private set; }

        /// <summary>
        /// 拒收入库销售单客服审批人Id
        /// </summary>
        [TSColumn("RejectionInbounderId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? RejectionInbounderId { get; private set; }

        /// <summary>
        /// 拒收入库销售单客服审批人姓名
        /// </summary>
        [TSColumn("RejectionInbounderName", ColumnType = TSColumnType.String)]
        public string RejectionInbounderName { get; private set; }

        /// <summary>
        /// 销售单拒收入库客服审批时间
        /// </summary>
        [TSColumn("RejectionInboundTime", ColumnType = TSColumnType.Int)]
        public DateTime? RejectionInboundTime { get; private set; }

        /// <summary>
        /// 拒收入库销售单客服审批人Id
        /// </summary>
        [TSColumn("AuditorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? AuditorId { get; private set; }

        /// <summary>
        /// 拒收入库销售单客服审批人姓名
        /// </summary>
        [TSColumn("AuditorName", ColumnType = TSColumnType.String)]
        public string AuditorName { get; private set; }

        /// <summary>
        /// 销售单客服审批时间
        /// </summary>
        [TSColumn("AuditTime", ColumnType = TSColumnType.Int)]
        public DateTime? AuditTime { get; private set; }

        /// <summary>
        /// 入库差异状态
        /// </summary>
        [TSColumn("HasInboundDifference", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? HasInboundDifference { get; private set; }

        /// <summary>
        /// 入库差异金额
        /// </summary>
        [TSColumn("InboundDifferenceAmount", ColumnType = TSColumnType.Double)]
        [SearchIndexSchema]
        public decimal? InboundDifferenceAmount { get; private set; }

        /// <summary>
        /// 入库差异异常是否已处理
        /// </summary>
        [TSColumn("IsDifferenceHandled", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsDifferenceHandled { get; private set; }

        /// <summary>
        /// 入库差异处理编号
        /// </summary>
        [TSColumn("DifferenceHandleCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DifferenceHandleCode { get; private set; }

        /// <summary>
        /// 是否是业务员责任单
        /// </summary>
        [TSColumn("IsEmployeeDuty", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsEmployeeDuty { get; private set; }

        /// <summary>
        /// 责任人Id
        /// </summary>
        [TSColumn("EmployeeId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? EmployeeId { get; private set; }
        /// <summary>
        /// 新建后是否已完成初始化标识位
        /// </summary>
        [TSColumn("IsInit", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsInit { get; private set; }

        /// <summary>
        /// 是否已完成修订
        /// </summary>
        [TSColumn("IsAmended", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsAmended { get; private set; }

        /// <summary>
        /// 出库时间
        /// </summary>
        [TSColumn("OutboundTime", ColumnType = TSColumnType.Int)]
        [SearchIndexSchema]
        public DateTime? OutboundTime { get; private set; }

        /// <summary>
        /// 子状态
        /// </summary>
        [TSColumn("SubStatus", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string SubStatus { get; private set; }

        /// <summary>
        /// 乐观并发锁
        /// </summary>
        [TSColumn("ConcurrencyStamp", ColumnType = TSColumnType.String)]
        public string ConcurrencyStamp { get; private set; }

        /// <summary>
        /// 原始单据Code
        /// </summary>
        [TSColumn("SourceOrderCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string SourceOrderCode { get; private set; }

        /// <summary>
        /// 下发单据Code
        /// </summary>
        [TSColumn("DispatchOrderCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DispatchOrderCode { get; private set; }

        /// <summary>
        /// 终端订单编号
        /// </summary>
        [TSColumn("ClientOrderCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientOrderCode { get; private set; }

        /// <summary>
        /// 是否支付成功
        /// Null：未支付；true：支付成功；false：支付失败
        /// </summary>
        [TSColumn("IsPaid", ColumnType = TSColumnType.PrimitiveBool)]
        [SearchIndexSchema]
        public bool? IsPaid { get; private set; }

        /// <summary>
        /// Leaves every property at its default: all product lists, StatusHistories,
        /// AccountStatementItems and PrintHistories are null, as are PrintCount and IsDeleted, and
        /// nothing is checked. An instance made this way needs its lists assigned through the
        /// Set*List methods before any Add*Product method is called, because those methods append
        /// to the list without creating it.
        /// </summary>
        public SalesOrder() : base() { }

        /// <summary>
        /// Builds a new order from header, delivery, money and promotion values, passing most of
        /// them through the same Set* methods used later, so each field is written in one way. It
        /// takes no client code, chain, owner, region, visit or order-plan values, so those and
        /// VisitToOrder stay null until SetClientInfo runs. No argument is validated, so a null
        /// code or tenant is stored as given.
        /// </summary>
        public SalesOrder(
        Guid? tenantId,
        string code,
        Guid? clientId,
        string clientName,
        string organizationCode,
        DateTime? deliveryDate,
        string deliveryAddress,
        string deliveryLocation,
        string deliveryContact,
        string deliveryContactPhone,
        DateTime? deliveryCompleteDateTime,
        SOStatus? status,
        string lastActionBy,
        DateTime? lastActionAt,
        string state,
        bool? isInException,
        Guid? lineId,
        string lineName,
        string address,
        bool? needInvoice,
        decimal? totalReceivable,
        decimal? accountStatementBalance,
        decimal? accountStatementTotal,
        decimal? receivableBalance,
        int? receivableDays,
        int? entryNumber,
        bool? isSelfPickUp,
        bool? isUrgent,
        string remark,
        string sourceOrderCode,
        string clientOrderCode,
        List<ActivityItem> activityList,
        decimal? promotionTotalAmount,
        Guid? totalAmountActivityId,
        decimal? promotionTotalDiscount,
        Guid? totalDiscountActivityId,
        decimal? activityTotalAmount,
        decimal? freeAmount,
        decimal? totalAmount,
        bool? isInit
        ) : base()
        {
            // TenantId and Code are the two properties carrying TSPrimaryKey attributes, so
            // together they form the key the attributes describe for the stored row.
            this.SetTenantId(tenantId);
            this.SetCode(code);
            // Only the client id and name come in here; ClientCode and the rest of the client
            // snapshot are filled later by SetClientInfo or their own setters.
            this.SetClientId(clientId);
            this.SetClientName(clientName);
            this.SetOrganizationCode(organizationCode);
            // Delivery fields are stored exactly as passed; DeliveryLocation is indexed with
            // FieldType.GEO_POINT, so its text must be in a form the search index accepts as a geo
            // point.
            this.SetDeliveryDate(deliveryDate);
            this.SetDeliveryAddress(deliveryAddress);
            this.SetDeliveryLocation(deliveryLocation);
            this.SetDeliveryContact(deliveryContact);
            this.SetDeliveryContactPhone(deliveryContactPhone);
            this.SetDeliveryCompleteDateTime(deliveryCompleteDateTime);
            // Sets only the status value; StatusHistories is created empty further down and gets
            // no entry for this initial status.
            this.SetStatus(status);
            this.SetLastActionBy(lastActionBy);
            this.SetLastActionAt(lastActionAt);
            // State is a free string kept beside the enum Status, and nothing in this constructor
            // ties the two together.
            this.SetState(state);
            this.SetIsInException(isInException);
            this.SetLineId(lineId);
            this.SetLineName(lineName);
            this.SetAddress(address);
            this.SetNeedInvoice(needInvoice);
            // The stage lists are created empty so the Add*Product methods can append at once.
            // IntentionProductList, OutboundProductList and LastAmendProductList are not created
            // here and remain null until their setters run, or, for IntentionProductList, until
            // ReloadPrice replaces it.
            this.SalesProductList = new List<SalesOrderItem>();
            this.ConfirmedSalesProductList = new List<SalesOrderItem>();
            this.SelectionProductList = new List<SalesOrderItem>();
            this.CheckProductList = new List<SalesOrderItem>();
            this.DeliveryProductList = new List<SalesOrderItem>();
            this.RejectProductList = new List<SalesOrderItem>();
            this.RejectInboundProductList = new List<SalesOrderItem>();
            this.StatusHistories = new List<StatusHistory>();
            // TotalReceivable is the running base that AddSalesProduct adds to; if null is passed
            // here it stays null after every addition, because adding a decimal to a null decimal?
            // yields null.
            this.SetTotalReceivable(totalReceivable);
            this.SetAccountStatementBalance(accountStatementBalance);
            this.SetAccountStatementTotal(accountStatementTotal);
            this.SetReceivableBalance(receivableBalance);
            // The pick-up choice stored here becomes fixed once the order reaches
            // Order_ASN_Begin_Loading, which CheckUpdateSelfPickUp enforces when an edited copy is
            // compared with the original.
            this.SetIsSelfPickUp(isSelfPickUp);
            this.SetIsUrgent(isUrgent);
            this.SetRemark(remark);
            // SourceOrderCode and ClientOrderCode are kept as plain strings with no format or
            // uniqueness check.
            this.SetSourceOrderCode(sourceOrderCode);
            this.SetClientOrderCode(clientOrderCode);
            // The list reference is kept as given, not copied, so later changes to the caller's
            // list show up in this order.
            this.SetActivityList(activityList); //商品可参与的活动列表
            this.SetPromotionTotalAmount(promotionTotalAmount); //促销货品总金额
            this.SetTotalAmountActivityId(totalAmountActivityId); //最大订单总金额活动Id
            this.SetPromotionTotalDiscount(promotionTotalDiscount); //促销货品总金额折扣
            this.SetTotalDiscountActivityId(totalDiscountActivityId); //最大订单总金额折扣活动Id
            // ActivityTotalAmount, FreeAmount and TotalAmount supplied here are stored without any
            // check; ReloadPrice overwrites all three from the item list whenever prices are
            // recalculated.
            this.SetActivityTotalAmount(activityTotalAmount); //货品总金额（使用活动价）
            this.SetFreeAmount(freeAmount); //免费货品总金额
            this.SetTotalAmount(totalAmount); //总金额
            this.SetIsInit(isInit); //是否已初始化完成
            // AccountStatementItems starts empty; SetAccountStatementItems later replaces it whole
            // rather than merging entries.
            this.AccountStatementItems = new List<AccountStatementItem>();
            this.SetReceivableDays(receivableDays);
            this.SetEntryNumber(entryNumber);
            // PrintCount starts at zero so the increment in AddPrintHistory gives 1 after the
            // first print; left null, as with the parameterless constructor, the lifted addition
            // would keep it null.
            this.PrintCount = 0;
            // IsDeleted is the only audit field given a value here; the creator and modification
            // fields are left for the caller, since their setters are public.
            this.IsDeleted = false;
        }

        /// <summary>
        /// 设置货品总金额（使用活动价）
        /// </summary>
        public SalesOrder SetActivityTotalAmount(decimal? activityTotalAmount)
        {
            // Stores the activity-priced total without recomputing it; ReloadPrice sets it as the
            // sum of item activity amounts minus PromotionTotalAmount, times the order discount,
            // and derives FreeAmount and TotalReceivable from it.
            ActivityTotalAmount = activityTotalAmount;
            return this;
        }

        /// <summary>
        /// 设置拒绝备注
        /// </summary>
        /// <param name="rejectionRemark"></param>
        /// <returns></returns>
        public SalesOrder SetRejectionRemark(string rejectionRemark)
        {
            // Holds the free-text rejection reason only; RejectionStatus and RejectProductList are
            // set through their own methods and do not change here.
            RejectionRemark = rejectionRemark;
            return this;
        }

        /// <summary>
        /// 设置销售单的原始单据
        /// </summary>
        /// <param name="sourceOrderCode"></param>
        /// <returns></returns>
        public SalesOrder SetSourceOrderCode(string sourceOrderCode)
        {
            // Overwrites any earlier source code; passing null clears it.
            SourceOrderCode = sourceOrderCode;
            return this;
        }

        /// <summary>
        /// 设置终端订单编号
        /// </summary>
        /// <param name="clientOrderCode"></param>
        /// <returns></returns>
        public SalesOrder SetClientOrderCode(string clientOrderCode)
        {
            ClientOrderCode = clientOrderCode;
            return this;
        }
        /// <summary>
        /// 设置赠送货品金额
        /// </summary>
        /// <param name="freeAmount"></param>
        /// <returns></returns>
        public SalesOrder SetFreeAmount(decimal? freeAmount)
        {
            // FreeAmount is computed by ReloadPrice as TotalAmount minus ActivityTotalAmount;
            // setting it directly does not check that relationship.
            FreeAmount = freeAmount;
            return this;
        }
        /// <summary>
        /// 设置客服确认时间
        /// </summary>
        /// <param name="confirmTime"></param>
        /// <returns></returns>
        public SalesOrder SetConfirmTime(DateTime confirmTime)
        {
            // Takes a non-nullable DateTime, so this method cannot clear ConfirmTime; the
            // property's public setter can.
            ConfirmTime = confirmTime;
            return this;
        }
        /// <summary>
        /// 设置总金额
        /// </summary>
        /// <param name="totalAmount"></param>
        /// <returns></returns>
        public SalesOrder SetTotalAmount(decimal? totalAmount)
        {
            // In ReloadPrice TotalAmount is the list-price total, the sum of each item's original
            // price times count; this setter accepts any value unchecked.
            TotalAmount = totalAmount;
            return this;
        }
        /// <summary>
        /// 设置最大订单总金额折扣活动Id
        /// </summary>
        /// <param name="totalDiscountActivityId"></param>
        /// <returns></returns>
        public SalesOrder SetTotalDiscountActivityId(Guid? totalDiscountActivityId)
        {
            // Stores the id only; the activity is not looked up in ActivityList or checked in any
            // way.
            TotalDiscountActivityId = totalDiscountActivityId;
            return this;
        }
        /// <summary>
        /// 设置订单分录数
        /// </summary>
        /// <param name="entryNumber"></param>
        /// <returns></returns>
        public SalesOrder SetEntryNumber(int? entryNumber)
        {
            // EntryNumber is stored as given and is not recounted when the product lists change.
            EntryNumber = entryNumber;
            return this;
        }
        /// <summary>
        /// 设置促销货品总金额折扣
        /// </summary>
        /// <param name="promotionTotalDiscount"></param>
        /// <returns></returns>
        public SalesOrder SetPromotionTotalDiscount(decimal? promotionTotalDiscount)
        {
            // ReloadPrice applies this value only when it lies strictly between 0 and 1; any other
            // value, including null, 0 or 1, is treated there as a factor of 1, meaning no
            // discount.
            PromotionTotalDiscount = promotionTotalDiscount;
            return this;
        }
        /// <summary>
        /// 设置最大订单总金额活动Id
        /// </summary>
        /// <param name="totalAmountActivityId"></param>
        /// <returns></returns>
        public SalesOrder SetTotalAmountActivityId(Guid? totalAmountActivityId)
        {
            // Records which activity the order-level promotion amount came from; ReloadPrice uses
            // PromotionTotalAmount itself and never reads this id.
            TotalAmountActivityId = totalAmountActivityId;
            return this;
        }
        /// <summary>
        /// 设置促销货品总金额
        /// </summary>
        /// <param name="promotionTotalAmount"></param>
        /// <returns></returns>
        public SalesOrder SetPromotionTotalAmount(decimal? promotionTotalAmount)
        {
            // ReloadPrice subtracts this amount from the summed item activity amounts before
            // applying the order discount, with null counting as zero; for example summed activity
            // amounts of 49 and a value of 9 leave 40.
            PromotionTotalAmount = promotionTotalAmount;
            return this;
        }
        /// <summary>
        /// Appends one item to SalesProductList and, unless the item is free, adds its Amount to
        /// TotalReceivable. A null item is ignored, and SalesProductList must already exist, as the
        /// full constructor ensures. Example: TotalReceivable 100 plus a paid item with Amount 25
        /// gives 125, while a free item with Amount 25 leaves 100. Duplicates are not detected, so
        /// adding the same item twice counts it twice.
        /// </summary>
        public void AddSalesProduct(SalesOrderItem item)
        {
            if (item != null)
            {
                this.SalesProductList.Add(item);
                if (!item.IsFree)
                {
                    // Only TotalReceivable moves here; TotalAmount, ActivityTotalAmount and
                    // FreeAmount are not updated, so they match the list again only after
                    // ReloadPrice runs.
                    this.TotalReceivable += item.Amount;
                }
            }
        }

        /// <summary>
        /// 增加审核确认货品
        /// </summary>
        /// <param name="item"></param>
        public void AddConfirmedSalesProduct(SalesOrderItem item)
        {
            // Unlike AddSalesProduct, adding confirmed items changes no totals; a null item is
            // skipped and duplicates are kept.
            if (item != null)
            {
                this.ConfirmedSalesProductList.Add(item);
            }
        }



        /// <summary>
        /// 增加配货商品
        /// </summary>
        /// <param name="item"></param>
        public void AddSelectionProduct(SalesOrderItem item)
        {
            // Needs SelectionProductList to be non-null, as set by the full constructor or
            // SetSelectionProductList; null items are skipped and no totals change.
            if (item != null)
            {
                this.SelectionProductList.Add(item);
            }
        }

        /// <summary>
        /// 增加复核商品
        /// </summary>
        /// <param name="item"></param>
        public void AddCheckProduct(SalesOrderItem item)
        {
            // Appends to CheckProductList with the same rules: the list must exist, null items are
            // skipped, nothing else changes.
            if (item != null)
            {
                this.CheckProductList.Add(item);
            }
        }

        /// <summary>
        /// 增加配送商品
        /// </summary>
        /// <param name="item"></param>
        public void AddDeliveryProduct(SalesOrderItem item)
        {
            // Appends to DeliveryProductList only; DeliveryCompleteDateTime and Status are left
            // untouched.
            if (item != null)
            {
                this.DeliveryProductList.Add(item);
            }
        }

        /// <summary>
        /// 增加拒收商品
        /// </summary>
        /// <param name="item"></param>
        public void AddRejectProduct(SalesOrderItem item)
        {
            // Appends to RejectProductList only; RejectionStatus, RejectionRemark and the
            // receivable are not adjusted for the rejected item.
            if (item != null)
            {
                this.RejectProductList.Add(item);
            }
        }

        /// <summary>
        /// TenantId is one of the key properties; the setter accepts any value, including null.
        /// </summary>
        public SalesOrder SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }
        public SalesOrder SetCode(string code)
        {
            Code = code;
            return this;
        }
        public SalesOrder SetClientId(Guid? clientId)
        {
            ClientId = clientId;
            return this;
        }
        public SalesOrder SetClientName(string clientName)
        {
            ClientName = clientName;
            return this;
        }
        /// <summary>
        /// ClientCode has no constructor parameter, so this setter or SetClientInfo is the only way
        /// it is filled.
        /// </summary>
        public SalesOrder SetClientCode(string clientCode)
        {
            ClientCode = clientCode;
            return this;
        }
        public SalesOrder SetChain(Guid? chain)
        {
            Chain = chain;
            return this;
        }
        public SalesOrder SetParentId(Guid? parentId)
        {
            ParentId = parentId;
            return this;
        }
        public SalesOrder SetOwnerId(Guid? ownerId)
        {
            OwnerId = ownerId;
            return this;
        }
        public SalesOrder SetOwnerName(string ownerName)
        {
            OwnerName = ownerName;
            return this;
        }
        public SalesOrder SetProvince(string province)
        {
            Province = province;
            return this;
        }
        public SalesOrder SetCity(string city)
        {
            City = city;
            return this;
        }
        public SalesOrder SetDistrict(string district)
        {
            District = district;
            return this;
        }
        public SalesOrder SetStreet(string street)
        {
            Street = street;
            return this;
        }
        public SalesOrder SetAdCode(string adCode)
        {
            AdCode = adCode;
            return this;
        }
        public SalesOrder SetArea(string area)
        {
            Area = area;
            return this;
        }
        /// <summary>
        /// Visits is stored by reference and nothing in this class reads it, unlike OrderPlans,
        /// which SetClientInfo uses for VisitToOrder.
        /// </summary>
        public SalesOrder SetVisits(List<int> visits)
        {
            Visits = visits;
            return this;
        }
        /// <summary>
        /// Calling this alone does not recompute VisitToOrder; only SetClientInfo derives that flag
        /// from the plan days.
        /// </summary>
        public SalesOrder SetOrderPlans(List<int> orderPlans)
        {
            OrderPlans = orderPlans;
            return this;
        }
        /// <summary>
        /// Both the constructor and SetClientInfo write OrganizationCode, so whichever runs later
        /// wins.
        /// </summary>
        public SalesOrder SetOrganizationCode(string organizationCode)
        {
            OrganizationCode = organizationCode;
            return this;
        }
        public SalesOrder SetOrganizationId(Guid? organizationId)
        {
            OrganizationId = organizationId;
            return this;
        }

        /// <summary>
        /// 设置客户冗余信息
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="clientName"></param>
        /// <param name="clientCode"></param>
        /// <param name="chain"></param>
        /// <param name="parentId"></param>
        /// <param name="ownerId"></param>
        /// <param name="ownerName"></param>
        /// <param name="province"></param>
        /// <param name="city"></param>
        /// <param name="district"></param>
        /// <param name="street"></param>
        /// <param name="adCode"></param>
        /// <param name="area"></param>
        /// <param name="visits"></param>
        /// <param name="orderPlans"></param>
        /// <param name="organizationCode"></param>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public SalesOrder SetClientInfo(Guid? clientId, string clientName, string clientCode, Guid? chain, Guid? parentId,
            Guid? ownerId, string ownerName, string province, string city, string district, string street,
            string adCode, string area, List<int> visits, List<int> orderPlans, string organizationCode, Guid? organizationId)
        {
            // Every client field is overwritten, including with null, so a partial update must
            // pass the current values back in.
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
            SetOrderPlans(orderPlans);
            SetOrganizationCode(organizationCode);
            SetOrganizationId(organizationId);

            // Converts the current UTC time with the helper and reads its weekday, where DayOfWeek
            // numbers Sunday 0 through Saturday 6.
            int day = (int)DateTimeHelper.GetCSTDateTimeFromUtc(DateTime.UtcNow).DayOfWeek;
            // Renumbers the week to Monday 1 through Sunday 7, the scale OrderPlans is compared
            // against; Sunday gives 0 and becomes 7, while Wednesday stays 3.
            int dayInt = day == 0 ? 7 : day;
            // VisitToOrder is true only if today's number is in the plan; a null or empty plan
            // gives false, never null. The flag records the day this method ran and is not
            // refreshed when the day changes.
            VisitToOrder = orderPlans != null && orderPlans.Contains(dayInt);
            return this;
        }

        /// <summary>
        /// 设置客户所属线路
        /// </summary>
        /// <param name="lineId"></param>
        /// <returns></returns>
        public SalesOrder SetLineId(Guid? lineId)
        {
            // LineId and LineName have separate setters, and nothing keeps the name matching the
            // id.
            LineId = lineId;
            return this;
        }

        /// <summary>
        /// 设置客户所属线路名称
        /// </summary>
        /// <param name="lineName"></param>
        /// <returns></returns>
        public SalesOrder SetLineName(string lineName)
        {
            LineName = lineName;
            return this;
        }

        public SalesOrder SetDeliveryDate(DateTime? deliveryDate)
        {
            // DeliveryDate is stored as given; its column is declared with TSColumnType.Int while
            // the property is a DateTime?.
            DeliveryDate = deliveryDate;
            return this;
        }
        public SalesOrder SetDeliveryAddress(string deliveryAddress)
        {
            DeliveryAddress = deliveryAddress;
            return this;
        }
        public SalesOrder SetDeliveryLocation(string deliveryLocation)
        {
            DeliveryLocation = deliveryLocation;
            return this;
        }
        public SalesOrder SetDeliveryContact(string deliveryContact)
        {
            DeliveryContact = deliveryContact;
            return this;
        }
        public SalesOrder SetDeliveryContactPhone(string deliveryContactPhone)
        {
            DeliveryContactPhone = deliveryContactPhone;
            return this;
        }
        public SalesOrder SetDeliveryCompleteDateTime(DateTime? deliveryCompleteDateTime)
        {
            // DeliveryCompleteDateTime is not linked to Status; setting one does not change the
            // other.
            DeliveryCompleteDateTime = deliveryCompleteDateTime;
            return this;
        }
        public SalesOrder SetStatus(SOStatus? status)
        {
            // Replaces Status only: no StatusHistory entry is added and no transition order is
            // checked, so any SOStatus, including null, can be set from any other.
            Status = status;
            return this;
        }
        public SalesOrder SetLastActionBy(string lastActionBy)
        {
            LastActionBy = lastActionBy;
            return this;
        }
        public SalesOrder SetLastActionAt(DateTime? lastActionAt)
        {
            // LastActionBy and LastActionAt are written by separate setters, so they describe the
            // same action only if both are called.
            LastActionAt = lastActionAt;
            return this;
        }
        public SalesOrder SetState(string state)
        {
            State = state;
            return this;
        }
        public SalesOrder SetStatusHistories(List<StatusHistory> statusHistories)
        {
            // Replaces the whole history list by reference; passing null removes it.
            StatusHistories = statusHistories;
            return this;
        }
        public SalesOrder SetIsInException(bool? isInException)
        {
            IsInException = isInException;
            return this;
        }
        public SalesOrder SetAddress(string address)
        {
            Address = address;
            return this;
        }
        public SalesOrder SetNeedInvoice(bool? needInvoice)
        {
            NeedInvoice = needInvoice;
            return this;
        }

        /// <summary>
        /// 设置总应收账款
        /// </summary>
        /// <param name="totalReceivable"></param>
        /// <returns></returns>
        public SalesOrder SetTotalReceivable(decimal? totalReceivable)
        {
            // Overwrites the running receivable that AddSalesProduct adds to; ReloadPrice also
            // ends by calling this with a value rounded to two places.
            TotalReceivable = totalReceivable;
            return this;
        }

        /// <summary>
        /// 设置账户流水应收账对冲余额
        /// </summary>
        /// <param name="accountStatementBalance"></param>
        /// <returns></returns>
        public SalesOrder SetAccountStatementBalance(decimal? accountStatementBalance)
        {
            // The statement balance, statement total and receivable balance are stored
            // independently; none is derived from another or from TotalReceivable here.
            AccountStatementBalance = accountStatementBalance;
            return this;
        }

        /// <summary>
        /// 设置账户流水应收账对冲金额
        /// </summary>
        /// <param name="accountStatementTotal"></param>
        /// <returns></returns>
        public SalesOrder SetAccountStatementTotal(decimal? accountStatementTotal)
        {
            AccountStatementTotal = accountStatementTotal;
            return this;
        }

        /// <summary>
        /// 设置应收余额
        /// </summary>
        /// <param name="receivableBalance"></param>
        /// <returns></returns>
        public SalesOrder SetReceivableBalance(decimal? receivableBalance)
        {
            ReceivableBalance = receivableBalance;
            return this;
        }

        /// <summary>
        /// 设置应收账龄
        /// </summary>
        /// <param name="receivableDays"></param>
        /// <returns></returns>
        public SalesOrder SetReceivableDays(int? receivableDays)
        {
            // ReceivableDays is stored as supplied and is not computed from any date in this
            // class.
            ReceivableDays = receivableDays;
            return this;
        }

        /// <summary>
        /// 设置活动列表
        /// </summary>
        /// <param name="activityList"></param>
        /// <returns></returns>
        public SalesOrder SetActivityList(List<ActivityItem> activityList)
        {
            // Replaces the order's activity list; ReloadPrice does not read it and works from each
            // item's own ActivityId and promotion fields instead.
            ActivityList = activityList;
            return this;
        }

        /// <summary>
        /// 设置账户流水列表
        /// </summary>
        /// <param name="accountStatementItems"></param>
        /// <returns></returns>
        public SalesOrder SetAccountStatementItems(List<AccountStatementItem> accountStatementItems)
        {
            AccountStatementItems = accountStatementItems;
            return this;
        }

        /// <summary>
        /// 设置客户自提状态
        /// </summary>
        /// <param name="isSelfPickUp"></param>
        /// <returns></returns>
        public SalesOrder SetIsSelfPickUp(bool? isSelfPickUp)
        {
            // This setter allows a change at any status; the lock after loading begins is applied
            // only by CheckUpdateSelfPickUp.
            IsSelfPickUp = isSelfPickUp;
            return this;
        }

        /// <summary>
        /// 设置加急单状态
        /// </summary>
        /// <param name="isUrgent"></param>
        /// <returns></returns>
        public SalesOrder SetIsUrgent(bool? isUrgent)
        {
            IsUrgent = isUrgent;
            return this;
        }

        /// <summary>
        /// 设置是否已完成修订
        /// </summary>
        /// <param name="isAmended"></param>
        /// <returns></returns>
        public SalesOrder SetIsAmended(bool? isAmended)
        {
            // IsAmended is a plain flag; setting it does not touch LastAmendProductList.
            IsAmended = isAmended;
            return this;
        }

        /// <summary>
        /// 新增打印记录
        /// </summary>
        /// <param name="printHistory"></param>
        /// <returns></returns>
        public SalesOrder AddPrintHistory(PrintHistory printHistory)
        {
            // The count rises by one on every call, even if the same record is passed again, so
            // PrintCount tracks calls rather than distinct records.
            this.PrintCount = this.PrintCount + 1;
            // A null list is created on first use; an empty list is also replaced, which changes
            // nothing visible.
            if (this.PrintHistories.IsNullOrEmpty())
            {
                this.PrintHistories = new List<PrintHistory>();
            }
            // printHistory must not be null, because the sort that follows reads its PrintTime.
            this.PrintHistories.Add(printHistory);
            // Sorting by PrintTime after every add keeps the list ascending even when a record
            // arrives out of order; OrderBy is stable, so equal times keep insertion order. A new
            // list is assigned, so references held to the old list stop seeing changes.
            this.PrintHistories = this.PrintHistories.OrderBy(x => x.PrintTime).ToList();
            // First and Last mean earliest and latest by PrintTime, not first and last added.
            // Example: with a 10:00 print stored, adding one stamped 09:00 makes it first, so the
            // First* fields switch to it while Last* stays at 10:00.
            var first = this.PrintHistories.First();
            this.FirstPrinterId = first.PrinterId;
            this.FirstPrinterName = first.PrinterName;
            // Print times are stored as Unix milliseconds in long fields, unlike the DateTime
            // properties elsewhere in this class.
            this.FirstPrintTime = AgentHub.Shared.TSCommonUtils.Util.DateTimeHelper.ToUnixTimeMilliseconds(first.PrintTime);
            // With a single record, the First* and Last* fields describe the same print.
            var last = this.PrintHistories.Last();
            this.LastPrinterId = last.PrinterId;
            this.LastPrinterName = last.PrinterName;
            this.LastPrintTime = AgentHub.Shared.TSCommonUtils.Util.DateTimeHelper.ToUnixTimeMilliseconds(last.PrintTime);
            return this;
        }

        public SalesOrder SetRemark(string remark)
        {
            Remark = remark;
            return this;
        }

        /// <summary>
        /// IntentionProductList has no Add method; this setter and ReloadPrice, for orders in
        /// Order_To_Confirm, are its only writers in this class.
        /// </summary>
        public SalesOrder SetIntentionProductList(List<SalesOrderItem> intentionProductList)
        {
            IntentionProductList = intentionProductList;
            return this;
        }

        /// <summary>
        /// Replaces SalesProductList without recomputing TotalReceivable, unlike AddSalesProduct; a
        /// null list makes later AddSalesProduct calls throw.
        /// </summary>
        public SalesOrder SetSalesProductList(List<SalesOrderItem> salesProductList)
        {
            SalesProductList = salesProductList;
            return this;
        }

        /// <summary>
        /// Each stage list setter swaps the reference only; no totals, counts or Status change with
        /// it.
        /// </summary>
        public SalesOrder SetConfirmedSalesProductList(List<SalesOrderItem> confirmedSalesProductList)
        {
            ConfirmedSalesProductList = confirmedSalesProductList;
            return this;
        }

        public SalesOrder SetSelectionProductList(List<SalesOrderItem> selectionProductList)
        {
            SelectionProductList = selectionProductList;
            return this;
        }

        public SalesOrder SetCheckProductList(List<SalesOrderItem> checkProductList)
        {
            CheckProductList = checkProductList;
            return this;
        }

        /// <summary>
        /// OutboundProductList has no Add method and is not created by the constructor, so it stays
        /// null until set here.
        /// </summary>
        public SalesOrder SetOutboundProductList(List<SalesOrderItem> outboundProductList)
        {
            OutboundProductList = outboundProductList;
            return this;
        }

        public SalesOrder SetDeliveryProductList(List<SalesOrderItem> deliveryProductList)
        {
            DeliveryProductList = deliveryProductList;
            return this;
        }

        public SalesOrder SetRejectProductList(List<SalesOrderItem> rejectProductList)
        {
            RejectProductList = rejectProductList;
            return this;
        }

        public SalesOrder SetRejectInboundProductList(List<SalesOrderItem> rejectInboundProductList)
        {
            RejectInboundProductList = rejectInboundProductList;
            return this;
        }

        /// <summary>
        /// LastAmendProductList is likewise written only here and starts null after either
        /// constructor.
        /// </summary>
        public SalesOrder SetLastAmendProductList(List<SalesOrderItem> lastAmendProductList)
        {
            LastAmendProductList = lastAmendProductList;
            return this;
        }

        public SalesOrder SetFreeProductExpenseApplicationOrderInfoList(List<FreeProductExpenseApplicationOrderInfo> freeProductExpenseApplicationOrderInfoList)
        {
            FreeProductExpenseApplicationOrderInfoList = freeProductExpenseApplicationOrderInfoList;
            return this;
        }

        public SalesOrder SetIsInit(bool? isInit)
        {
            // IsInit is also set by the full constructor; this setter lets the flag change after
            // creation.
            IsInit = isInit;
            return this;
        }

        /// <summary>
        /// 设置修改人信息
        /// </summary>
        /// <param name="lastmodificationTime"></param>
        /// <param name="lastModifierId"></param>
        /// <param name="lastModifierName"></param>
        /// <returns></returns>
        public SalesOrder SetModificationInfo(DateTime lastmodificationTime, Guid? lastModifierId, string lastModifierName)
        {
            // The three modification fields are written together so they describe one change; each
            // also has a public setter that bypasses this grouping.
            LastModificationTime = lastmodificationTime;
            LastModifierId = lastModifierId;
            LastModifierName = lastModifierName;
            return this;
        }

        /// <summary>
        /// 设置销售单拒收入库操作者信息
        /// </summary>
        /// <param name="rejectionInboundTime"></param>
        /// <param name="rejectionInbounderId"></param>
        /// <param name="rejectionInbounderName"></param>
        /// <returns></returns>
        public SalesOrder SetRejectionInboundInfo(DateTime? rejectionInboundTime, Guid? rejectionInbounderId, string rejectionInbounderName)
        {
            // The RejectionInbounder* fields are distinct from the Auditor* fields that
            // SetRejectionInfo fills, and RejectionStatus is left as it was.
            RejectionInboundTime = rejectionInboundTime;
            RejectionInbounderId = rejectionInbounderId;
            RejectionInbounderName = rejectionInbounderName;
            return this;
        }

        /// <summary>
        /// 校验更新销售单
        /// </summary>
        /// <param name="originalSalesOrder">原始销售单</param>
        /// <param name="updateSalesOrder">修改后的销售单</param>
        public static void CheckUpdateSalesOrder(SalesOrder originalSalesOrder, SalesOrder updateSalesOrder)
        {
            // Runs the warehouse check first, so an edit that breaks both rules reports the
            // warehouse message; neither check changes either order.
            CheckUpdateSalesOrderWarehouse(originalSalesOrder, updateSalesOrder);
            CheckUpdateSelfPickUp(originalSalesOrder, updateSalesOrder);
        }

        /// <summary>
        /// 校验更新销售单的发出仓库
        /// </summary>
        /// <param name="originalSalesOrder">原始销售单</param>
        /// <param name="updateSalesOrder">修改后的销售单</param>
        public static void CheckUpdateSalesOrderWarehouse(SalesOrder originalSalesOrder, SalesOrder updateSalesOrder)
        {
            // A null list is turned into an empty one so the next test refuses it with a message
            // instead of failing on a null reference.
            List<SalesOrderItem> updateProductList = updateSalesOrder.SalesProductList ?? new List<SalesOrderItem>();
            if (updateProductList.IsNullOrEmpty())
            {
                // An update must keep at least one product; emptying the list is refused.
                throw new UserFriendlyException("待更新货品列表不能为空，或者请取消订单");
            }
            // 校验同一销售单中的货品属于同一仓库
            if (!SalesOrderItem.CheckWarehouseUnique(updateSalesOrder.SalesProductList ?? new List<SalesOrderItem>()))
            {
                // If CheckWarehouseUnique returns false for the edited item list, the update is
                // refused with the multi-warehouse message.
                throw new UserFriendlyException("待更新的销售单货品列表来自多个仓库，请修改后再进行更新");
            }

            // Orders still in Order_To_Confirm keep their items in IntentionProductList and later
            // ones in SalesProductList, so the original warehouse is read from whichever list
            // matches the status. That list must be non-null; an empty one gives a null id.
            Guid? originalWarehouseId = originalSalesOrder.Status == SOStatus.Order_To_Confirm ?
                originalSalesOrder.IntentionProductList.FirstOrDefault()?.WarehouseId :
                originalSalesOrder.SalesProductList.FirstOrDefault()?.WarehouseId;
            // Only the first item's warehouse is compared.
            Guid? updateWarehouseId = updateProductList.FirstOrDefault()?.WarehouseId;
            // 更新的发出仓库不能变更
            if (originalWarehouseId.HasValue && originalWarehouseId != updateWarehouseId)
            {
                // Refused only when the original has a warehouse and the new one differs. Example:
                // original W1 with update W2, or with no warehouse, raises the error; an original
                // with no items or no warehouse id allows any warehouse.
                throw new UserFriendlyException("销售单更新不允许更新发出仓库");
            }
        }

        /// <summary>
        /// 校验订单状态更新时客户自提状态
        /// </summary>
        /// <param name="originalSalesOrder">原始销售单</param>
        /// <param name="updateSalesOrder">修改后的销售单</param>
        public static void CheckUpdateSelfPickUp(SalesOrder originalSalesOrder, SalesOrder updateSalesOrder)
        {
            // The comparison follows SOStatus order, so every status at or after
            // Order_ASN_Begin_Loading locks the pick-up choice; a null original Status compares
            // false and skips the check.
            if (originalSalesOrder.Status >= SOStatus.Order_ASN_Begin_Loading)
            {
                // 自提状态不能被修改
                if (originalSalesOrder.IsSelfPickUp != updateSalesOrder.IsSelfPickUp)
                {
                    // The values are compared as nullable booleans, so null against false counts
                    // as a change and is refused.
                    throw new UserFriendlyException("销售单只有在未开始装车之前才允许修改提货方式");
                }
            }
        }

        /// <summary>
        /// 修改完销售单货品重新计算价格
        /// </summary>
        /// <param name="updateProductList"></param>
        /// <param name="salesOrder"></param>
        /// <returns></returns>
        public static SalesOrder ReloadPrice(List<SalesOrderItem> updateProductList, SalesOrder salesOrder)
        {
            // Rebuilds the item list for the order's current stage from updateProductList and
            // recomputes each item's amount, activity amount and profit, then the order totals.
            // Items are the caller's objects, changed in place and added by reference. lc is the
            // exclusive upper bound of a valid item discount, so PromotionDiscount must lie
            // strictly between 0 and 1.
            int lc = 1;
            // Holds the final receivable before rounding; the default of zero is replaced in both
            // branches.
            decimal totalReceivable = default;
            // Order_To_Confirm orders are priced on IntentionProductList, and any other status,
            // including null, prices SalesProductList. The branches differ only in that the second
            // rounds each item Amount and TotalAmount to two places.
            if (salesOrder.Status == SOStatus.Order_To_Confirm)
            {
                // The list is replaced, not cleared, so it ends holding exactly the update items;
                // updateProductList must not be null, since the loop enumerates it.
                salesOrder.SetIntentionProductList(new List<SalesOrderItem>());

                foreach (var item in updateProductList)
                {
                    // oriPrice is a working price: the discount branch overwrites it with the
                    // discounted unit price before computing ActivityAmount.
                    decimal oriPrice = item.OriPrice;
                    decimal count = item.Count;

                    // 商品原价 * 商品数量
                    item.Amount = oriPrice * count;

                    // Amount is always list price times count, whatever activity applies; it feeds
                    // TotalAmount and is the fallback when ActivityAmount is null.
                    salesOrder.IntentionProductList.Add(item);

                    //如果是赠送活动：把促销单价置为0；
                    if (item.IsFree)
                    {
                        // Free items are valued at zero: ActivityAmount becomes 0, so their whole
                        // Amount ends up in FreeAmount at order level. Their GrossProfit is minus
                        // the cost, and their ratio is null because the divisor is zero.
                        item.PromotionPrice = 0;
                        item.ActivityAmount = item.PromotionPrice * count;
                    }
                    else
                    {
                        //处理活动
                        if (item.ActivityId != null && !item.ActivityId.Equals(Guid.Empty))
                        {
                            //（1）如果是折扣活动：则将活动折扣（%）*商品原价赋值给“单价”字段；
                            if (item.PromotionDiscount != null && item.PromotionDiscount > 0 && item.PromotionDiscount < lc)
                            {
                                // Discount example: OriPrice 10, Count 3 and PromotionDiscount 0.8
                                // give PromotionPrice 8 and ActivityAmount 24, while Amount stays
                                // 30; with CostAmount 18, GrossProfit is 6 and GrossProfitRatio
                                // 0.25.
                                item.PromotionPrice = oriPrice * (item.PromotionDiscount);
                                oriPrice = item.PromotionPrice.Value;
                                item.ActivityAmount = oriPrice * count;
                                //毛利
                                item.GrossProfit = item.ActivityAmount - item.CostAmount;
                                //毛利率
                                item.GrossProfitRatio = item.GrossProfit / (item.ActivityAmount == 0 ? null : item.ActivityAmount);
                                // continue skips the shared profit step below because profit was
                                // already computed from ActivityAmount; a zero ActivityAmount
                                // divides by null and leaves the ratio null instead of throwing.
                                continue;
                            }
                            //（2）如果是满赠活动：则将“单价”置为商品原价；
                            if (item.PromotionAmount != null && item.PromotionAmount > 0)
                            {
                                // Checked only when no valid discount applies: the unit price
                                // stays the list price and the promotion amount comes off the item
                                // total, so OriPrice 10, Count 3 and PromotionAmount 5 give
                                // ActivityAmount 25. A PromotionAmount above the item total makes
                                // ActivityAmount negative, as nothing clamps it.
                                item.PromotionPrice = item.OriPrice;
                                oriPrice = item.OriPrice;
                                item.ActivityAmount = oriPrice * count - item.PromotionAmount;

                                
                                //毛利
                                item.GrossProfit = item.ActivityAmount - item.CostAmount;
                                
                                //毛利率
                                item.GrossProfitRatio = item.GrossProfit / (item.ActivityAmount == 0 ? null : item.ActivityAmount);
                                continue;
                            }
                            //促销单价配置了
                            if (item.PromotionPrice != null && item.PromotionPrice > 0)
                            {
                                // A preset positive PromotionPrice becomes the unit price, so
                                // PromotionPrice 7 and Count 3 give ActivityAmount 21. If none of
                                // the three rules match, ActivityAmount is left as the item
                                // arrived.
                                oriPrice = item.PromotionPrice.Value;
                                item.ActivityAmount = oriPrice * count;
                            }
                        }
                    }

                    // Non-free items without a matching activity keep whatever ActivityAmount they
                    // came in with; only a null one falls back to Amount, so the profit then uses
                    // the list-price total.
                    decimal activityAmount = item.ActivityAmount.HasValue == true
                        ? item.ActivityAmount.Value
                        : item.Amount;

                    //本次订单货品毛利润(如果是赠送活动：成本的计算成本仍是按理论的货品金额进行)
                    item.GrossProfit = activityAmount - item.CostAmount;
                    //本次订单货品毛利润率
                    item.GrossProfitRatio = item.GrossProfit / (activityAmount == 0 ? (decimal?)null : activityAmount);
                }

                //反算商品价格 总计+每个商品金额
                salesOrder.SetTotalAmount(salesOrder.IntentionProductList.Sum(x => x.Amount));

                // TotalAmount now holds the sum of Amount; a null PromotionTotalAmount counts as
                // zero.
                decimal dPromotionTotalAmount = salesOrder.PromotionTotalAmount ?? decimal.Zero;

                // Only an order discount strictly between 0 and 1 is applied; null, 0, 1 or larger
                // become a factor of 1, meaning no discount.
                decimal dPromotionTotalDiscount = salesOrder.PromotionTotalDiscount > decimal.Zero && salesOrder.PromotionTotalDiscount < decimal.One ? salesOrder.PromotionTotalDiscount.Value : decimal.One;

                // Sums each item's ActivityAmount, or its Amount where that is null, then
                // subtracts the order-level promotion amount before the order discount is applied.
                decimal totalInAmount = salesOrder.IntentionProductList.Sum(x => x.ActivityAmount == null ? x.Amount : x.ActivityAmount.Value) - dPromotionTotalAmount;

                // Order example: activity amounts 24, 25 and 0 (a free item) against Amounts 30,
                // 30 and 10 give TotalAmount 70; 49 minus PromotionTotalAmount 9 leaves 40, and a
                // discount of 0.9 gives ActivityTotalAmount 36.
                salesOrder.SetActivityTotalAmount(totalInAmount * dPromotionTotalDiscount);
                // FreeAmount is everything given away against list price, so 70 minus 36 is 34 in
                // the example, covering free items, item activities and order promotions together.
                salesOrder.SetFreeAmount(salesOrder.TotalAmount - salesOrder.ActivityTotalAmount);
                // ActivityTotalAmount was just set from a non-null value, so it is always the
                // value taken here.
                totalReceivable = salesOrder.ActivityTotalAmount ?? salesOrder.TotalAmount.Value;
                // Rounds to two places with halves away from zero, so 12.345 becomes 12.35, where
                // banker's rounding would give 12.34. Only TotalReceivable is rounded in this
                // branch; item amounts and ActivityTotalAmount keep full precision.
                salesOrder.SetTotalReceivable(decimal.Round(totalReceivable, 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                // Same rebuild for orders past confirmation; IntentionProductList is left as it
                // was.
                salesOrder.SetSalesProductList(new List<SalesOrderItem>());

                // The per-item rules match the branch above; see the worked examples there.
                foreach (var item in updateProductList)
                {
                    decimal oriPrice = item.OriPrice;
                    decimal count = item.Count;

                    // 商品原价 * 商品数量
                    item.Amount = decimal.Round(oriPrice * count, 2, MidpointRounding.AwayFromZero);

                    // Amount was rounded to two places before the item is stored, so 3.333 times
                    // 3, which is 9.999, becomes 10.00, and TotalAmount here sums rounded amounts.
                    salesOrder.SalesProductList.Add(item);

                    //如果是赠送活动：把促销单价置为0；
                    if (item.IsFree)
                    {
                        item.PromotionPrice = 0;
                        item.ActivityAmount = item.PromotionPrice * count;

                    }
                    else
                    {
                        //处理活动
                        if (item.ActivityId != null && !item.ActivityId.Equals(Guid.Empty))
                        {
                            //（1）如果是折扣活动：则将活动折扣（%）*商品原价赋值给“单价”字段；

                            if (item.PromotionDiscount != null && item.PromotionDiscount > 0 && item.PromotionDiscount < lc)
                            {
                                // The discounted unit price is not rounded, so ActivityAmount can
                                // carry more than two decimal places even though Amount was
                                // rounded.
                                item.PromotionPrice = oriPrice * (item.PromotionDiscount);
                                oriPrice = item.PromotionPrice.Value;
                                item.ActivityAmount = oriPrice * count;

                                //毛利
                                item.GrossProfit = item.ActivityAmount - item.CostAmount;
                                
                                //毛利率
                                item.GrossProfitRatio = item.GrossProfit / (item.ActivityAmount == 0 ? null : item.ActivityAmount);
                                continue;
                            }
                            //（2）如果是满赠活动：则将“单价”置为商品原价；
                            if (item.PromotionAmount != null && item.PromotionAmount > 0)
                            {
                                item.PromotionPrice = item.OriPrice;
                                oriPrice = item.OriPrice;
                                item.ActivityAmount = oriPrice * count - item.PromotionAmount;

                                
                                //毛利
                                item.GrossProfit = item.ActivityAmount - item.CostAmount;
                                
                                //毛利率
                                item.GrossProfitRatio = item.GrossProfit / (item.ActivityAmount == 0 ? null : item.ActivityAmount);
                                continue;
                            }
                            //促销单价配置了
                            if (item.PromotionPrice != null && item.PromotionPrice > 0)
                            {
                                oriPrice = item.PromotionPrice.Value;
                                item.ActivityAmount = oriPrice * count;
                            }
                        }
                    }

                    // Same fallback as in the first branch: the profit uses ActivityAmount if set,
                    // else the rounded Amount.
                    decimal activityAmount = item.ActivityAmount.HasValue == true
                        ? item.ActivityAmount.Value
                        : item.Amount;

                    //本次订单货品毛利润(如果是赠送活动：成本的计算成本仍是按理论的货品金额进行)
                    item.GrossProfit = activityAmount - item.CostAmount;
                    //本次订单货品毛利润率
                    item.GrossProfitRatio = item.GrossProfit / (activityAmount == decimal.Zero ? (decimal?)null : activityAmount);
                }

                //反算商品价格 总计+每个商品金额
                salesOrder.SetTotalAmount(decimal.Round(salesOrder.SalesProductList.Sum(x => x.Amount), 2, MidpointRounding.AwayFromZero));
                // TotalAmount was rounded after summing; the order-level totals then follow the
                // same steps as the first branch.
                decimal dPromotionTotalAmount = salesOrder.PromotionTotalAmount ?? decimal.Zero;

                decimal dPromotionTotalDiscount = salesOrder.PromotionTotalDiscount > decimal.Zero && salesOrder.PromotionTotalDiscount < decimal.One ? salesOrder.PromotionTotalDiscount.Value : decimal.One;

                decimal totalInAmount = salesOrder.SalesProductList.Sum(x => x.ActivityAmount == null ? x.Amount : x.ActivityAmount.Value) - dPromotionTotalAmount;

                // ActivityTotalAmount itself is not rounded; only the receivable below is.
                salesOrder.SetActivityTotalAmount(totalInAmount * dPromotionTotalDiscount);
                salesOrder.SetFreeAmount(salesOrder.TotalAmount - salesOrder.ActivityTotalAmount);
                totalReceivable = salesOrder.ActivityTotalAmount ?? salesOrder.TotalAmount.Value;
                // The rounded receivable replaces whatever AddSalesProduct had accumulated.
                salesOrder.SetTotalReceivable(decimal.Round(totalReceivable, 2, MidpointRounding.AwayFromZero));
            }
            // Returns the same instance it was given, already changed, so the return value only
            // serves chaining.
            return salesOrder;
        }

        /// <summary>
        /// 设置拒收入库信息
        /// </summary>
        /// <param name="status"></param>
        /// <param name="auditorId"></param>
        /// <param name="auditorName"></param>
        /// <param name="auditTime"></param>
        /// <param name="hasInboundDifference"></param>
        /// <param name="isDifferenceHandled"></param>
        /// <param name="differenceHandleCode"></param>
        /// <param name="inboundDifferenceAmount"></param>
        /// <param name="isEmployeeDuty"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public SalesOrder SetRejectionInfo(RejectionStatus status, Guid? auditorId, string auditorName,
            DateTime? auditTime, bool? hasInboundDifference, bool? isDifferenceHandled, string differenceHandleCode,
            decimal? inboundDifferenceAmount, bool? isEmployeeDuty, Guid? employeeId)
        {
            // Writes all ten rejection and audit fields in one call, each through its own setter,
            // so passing null for an optional value clears it rather than keeping the old one.
            this.SetRejectionStatus(status);
            this.SetAuditorId(auditorId);
            this.SetAuditorName(auditorName);
            this.SetAuditTime(auditTime);
            this.SetHasInboundDifference(hasInboundDifference);
            this.SetIsDifferenceHandled(isDifferenceHandled);
            this.SetDifferenceHandleCode(differenceHandleCode);
            this.SetInboundDifferenceAmount(inboundDifferenceAmount);
            this.SetIsEmployeeDuty(isEmployeeDuty);
            this.SetEmployeeId(employeeId);
            return this;
        }

        public SalesOrder SetRejectionStatus(RejectionStatus rejectionStatus)
        {
            // Takes a non-nullable RejectionStatus, so this method cannot reset the field to null.
            this.RejectionStatus = rejectionStatus;
            return this;
        }

        /// <summary>
        /// 设置客服审批人Id
        /// </summary>
        /// <param name="auditorId"></param>
        /// <returns></returns>
        public SalesOrder SetAuditorId(Guid? auditorId)
        {
            // The Auditor* setters each write one field; SetAuditInfo writes all three at once.
            this.AuditorId = auditorId;
            return this;
        }

        /// <summary>
        /// 设置客服审批人姓名
        /// </summary>
        /// <param name="auditorName"></param>
        /// <returns></returns>
        public SalesOrder SetAuditorName(string auditorName)
        {
            this.AuditorName = auditorName;
            return this;
        }

        /// <summary>
        /// 设置客服审批时间
        /// </summary>
        /// <param name="auditTime"></param>
        /// <returns></returns>
        public SalesOrder SetAuditTime(DateTime? auditTime)
        {
            this.AuditTime = auditTime;
            return this;
        }

        /// <summary>
        /// 设置客服审批人和审批时间
        /// </summary>
        /// <param name="auditTime"></param>
        /// <param name="auditorId"></param>
        /// <param name="auditorName"></param>
        /// <returns></returns>
        public SalesOrder SetAuditInfo(DateTime auditTime, Guid? auditorId, string auditorName)
        {
            // Writes the same three fields as SetAuditorId, SetAuditorName and SetAuditTime, but
            // the time here cannot be null.
            this.AuditTime = auditTime;
            this.AuditorId = auditorId;
            this.AuditorName = auditorName;
            return this;
        }

        /// <summary>
        /// 设置拒收入库销售入库时是否存在差异标识
        /// </summary>
        /// <param name="hasInboundDifference"></param>
        /// <returns></returns>
        public SalesOrder SetHasInboundDifference(bool? hasInboundDifference)
        {
            // HasInboundDifference, IsDifferenceHandled, DifferenceHandleCode and
            // InboundDifferenceAmount are stored independently; nothing checks that a handled
            // difference has a code or an amount.
            this.HasInboundDifference = hasInboundDifference;
            return this;
        }

        /// <summary>
        /// 设置拒收入库销售单入库差异
        /// </summary>
        /// <param name="isDifferenceHandled"></param>
        /// <returns></returns>
        public SalesOrder SetIsDifferenceHandled(bool? isDifferenceHandled)
        {
            this.IsDifferenceHandled = isDifferenceHandled;
            return this;
        }

        /// <summary>
        /// 设置拒收入库销售单入库差异处理编号
        /// </summary>
        /// <param name="differenceHandleCode"></param>
        /// <returns></returns>
        public SalesOrder SetDifferenceHandleCode(string differenceHandleCode)
        {
            this.DifferenceHandleCode = differenceHandleCode;
            return this;
        }

        /// <summary>
        /// 设置入库差异金额
        /// </summary>
        /// <param name="inboundDifferenceAmount"></param>
        /// <returns></returns>
        public SalesOrder SetInboundDifferenceAmount(decimal? inboundDifferenceAmount)
        {
            this.InboundDifferenceAmount = inboundDifferenceAmount;
            return this;
        }

        /// <summary>
        /// 设置是否是业务员责任单
        /// </summary>
        /// <param name="isEmployeeDuty"></param>
        /// <returns></returns>
        public SalesOrder SetIsEmployeeDuty(bool? isEmployeeDuty)
        {
            this.IsEmployeeDuty = isEmployeeDuty;
            return this;
        }

        /// <summary>
        /// 设置责任人Id
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public SalesOrder SetEmployeeId(Guid? employeeId)
        {
            this.EmployeeId = employeeId;
            return this;
        }

        /// <summary>
        /// 设置回仓任务编号
        /// </summary>
        /// <param name="returnTaskCode"></param>
        /// <returns></returns>
        public SalesOrder SetReturnTaskCode(string returnTaskCode)
        {
            // ReturnTaskCode is stored as a plain string with no format check.
            this.ReturnTaskCode = returnTaskCode;
            return this;
        }

        /// <summary>
        /// 设置出库时间
        /// </summary>
        /// <param name="outboundTime"></param>
        /// <returns></returns>
        public SalesOrder SetOutboundTime(DateTime? outboundTime)
        {
            // OutboundTime is separate from Status and OutboundProductList; setting it changes
            // neither.
            this.OutboundTime = outboundTime;
            return this;
        }

        /// <summary>
        /// 设置乐观并发锁
        /// </summary>
        /// <param name="concurrencyStamp"></param>
        /// <returns></returns>
        public SalesOrder SetConcurrencyStamp(string concurrencyStamp)
        {
            // Only stores the stamp: no new value is generated and no comparison happens in this
            // class.
            this.ConcurrencyStamp = concurrencyStamp;
            return this;
        }

        /// <summary>
        /// 设置销售单来源标识（发车单CODE）
        /// </summary>
        /// <param name="dispatchOrderCode"></param>
        /// <returns></returns>
        public SalesOrder SetDispatchOrderCode(string dispatchOrderCode)
        {
            // DispatchOrderCode is kept apart from SourceOrderCode; each has its own setter and
            // neither updates the other.
            this.DispatchOrderCode = dispatchOrderCode;
            return this;
        }

        /// <summary>
        /// 设置是否已支付
        /// </summary>
        /// <param name="isPaid"></param>
        /// <returns></returns>
        public SalesOrder SetIsPaid(bool? isPaid)
        {
            // Accepts null as well, so a payment result already recorded can be set back to the
            // unpaid state.
            this.IsPaid = isPaid;
            return this;
        }

    }
}
