/*
 * Holds one sales draft order as a record mapped to a table-store table and its search index
 * through the column and index attributes on each property. Most properties have private setters
 * and change only through the fluent Set methods, each of which returns the same instance so calls
 * chain, as the constructor does. The constructor starts an order with an empty line list and zero
 * receivable and print counters, and AddSalesDraftProduct then grows the receivable line by line.
 * AddPrintHistory keeps the print log sorted and derives the first and last printer fields from
 * it. The static ReloadPrice rebuilds line prices and order totals from the order-level promotion
 * values, so SetPromotionTotalAmount and SetPromotionTotalDiscount must run before it, and
 * CheckUpdateSalesDraftOrder validates a proposed update.
 */
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Aliyun.OTS.DataModel.Search;
using SaleManagement.Activities;
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp;
using AgentHub.Shared.TSCommonUtils.Util;
using AgentHub.Shared.Auditing.Contracts;

namespace SaleManagement.SalesDraftOrders {
    /// <summary>
    /// 销售单
    /// </summary>
    [TSTable("SalesDraftOrders")]
    [SearchIndexTable("SalesDraftOrders_index")]
    public class SalesDraftOrder :
      IHasClientInfo {

        /// <summary>
        /// Code and TenantId together form the table's primary key, and both are stored as strings
        /// even though TenantId is a Guid.
        /// </summary>
        [TSPrimaryKey("Code", PrimaryKeyType = AgentHub.Shared.TSCommonUtils.Models.TSPrimaryKeyType.String)]
        [SearchIndexSchema]
        public string Code { get; private set; }

        /// <summary>
        /// TenantId is the second primary-key column, so two orders with the same Code but
        /// different tenants are separate rows.
        /// </summary>
        [TSPrimaryKey("TenantId", PrimaryKeyType = AgentHub.Shared.TSCommonUtils.Models.TSPrimaryKeyType.String)]
        [SearchIndexSchema]
        public Guid? TenantId { get; private set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        [TSColumn("ClientId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ClientId { get; private set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [TSColumn("ClientName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientName { get; private set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        [TSColumn("ClientCode", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientCode { get; private set; }

        /// <summary>
        /// 链条
        /// </summary>
        [TSColumn("Chain", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? Chain { get; private set; }

        /// <summary>
        /// 父Id
        /// </summary>
        [TSColumn("ParentId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ParentId { get; private set; }


        /// <summary>
        /// 所有者Id
        /// </summary>
        [TSColumn("OwnerId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? OwnerId { get; private set; }

        /// <summary>
        /// 所有者名称
        /// </summary>
        [TSColumn("OwnerName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public string OwnerName { get; private set; }

        /// <summary>
        /// 省份
        /// </summary>
        [TSColumn("Province", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string Province { get; private set; }

        /// <summary>
        /// 城市
        /// </summary>
        [TSColumn("City", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string City { get; private set; }

        /// <summary>
        /// 行政区
        /// </summary>
        [TSColumn("District", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string District { get; private set; }

        /// <summary>
        /// 街道
        /// </summary>
        [TSColumn("Street", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string Street { get; private set; }

        /// <summary>
        /// 编码
        /// </summary>
        [TSColumn("AdCode", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string AdCode { get; private set; }
        /// <summary>
        /// 区域
        /// </summary>

        [TSColumn("Area", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string Area { get; private set; }

        /// <summary>
        /// 拜访记录
        /// </summary>
        [TSColumn("Visits", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.StringArray)]
        [SearchIndexSchema(FieldType.LONG, null, false, IsArray = true)]
        public List<int> Visits { get; private set; }
        /// <summary>
        /// 销售组织编码
        /// </summary>
        [TSColumn("OrganizationCode", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string OrganizationCode { get; private set; }

        /// <summary>
        /// 配送时间
        /// </summary>
        [TSColumn("DeliveryDate", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.DateTime)]
        [SearchIndexSchema]
        public DateTime? DeliveryDate { get; private set; }
        /// <summary>
        /// 配送地址
        /// </summary>
        [TSColumn("DeliveryAddress", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryAddress { get; private set; }

        /// <summary>
        /// 配送地网格ID
        /// </summary>
        [SearchIndexSchema(FieldType.GEO_POINT, null, false)]
        [TSColumn("DeliveryLocation", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public string DeliveryLocation { get; private set; }

        /// <summary>
        /// 配送地联系人
        /// </summary>
        [TSColumn("DeliveryContact", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryContact { get; private set; }

        /// <summary>
        /// 配送地联系人电话
        /// </summary>
        [TSColumn("DeliveryContactPhone", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string DeliveryContactPhone { get; private set; }

        /// <summary>
        /// 销售单明细
        /// </summary>
        [TSColumn("SalesProductList", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.JsonString)]
        [SearchIndexSchema]
        public List<SalesDraftOrderItem> SalesDraftProductList { get; private set; }

        /// <summary>
        /// 最后操作人
        /// </summary>
        [TSColumn("LastActionBy", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public string LastActionBy { get; private set; }

        /// <summary>
        /// 最后一次操作时间
        /// </summary>
        [TSColumn("LastActionAt", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.DateTime)]
        public DateTime? LastActionAt { get; private set; }

        /// <summary>
        /// 线路ID
        /// </summary>
        [TSColumn("LineId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LineId { get; private set; }

        /// <summary>
        /// 线路名称
        /// </summary>
        [TSColumn("LineName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string LineName { get; private set; }

        /// <summary>
        /// 地址
        /// </summary>
        [TSColumn("Address", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string Address { get; private set; }

        /// <summary>
        /// 是否需要发票
        /// </summary>
        [TSColumn("NeedInvoice", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Bool)]
        public bool? NeedInvoice { get; private set; }

        /// <summary>
        /// 订单商品总应收金额
        /// </summary>
        [TSColumn("TotalReceivable", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        [SearchIndexSchema]
        public decimal? TotalReceivable { get; private set; }
        /// <summary>
        /// 对账余额
        /// </summary>
        [TSColumn("AccountStatementBalance", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        [SearchIndexSchema]
        public decimal? AccountStatementBalance { get; private set; }
        /// <summary>
        /// 销售金额
        /// </summary>
        [TSColumn("AccountStatementTotal", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        [SearchIndexSchema]
        public decimal? AccountStatementTotal { get; private set; }

        /// <summary>
        /// 应收余额
        /// </summary>
        [TSColumn("ReceivableBalance", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        [SearchIndexSchema]
        public decimal? ReceivableBalance { get; private set; }

        /// <summary>
        /// 账期（天）
        /// </summary>
        [TSColumn("ReceivableDays", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Int)]
        [SearchIndexSchema]
        public int? ReceivableDays { get; private set; }

        /// <summary>
        /// 入量
        /// </summary>
        [TSColumn("EntryNumber", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Int)]
        [SearchIndexSchema]
        public int? EntryNumber { get; private set; }

        /// <summary>
        /// 是否为自提单
        /// </summary>
        [TSColumn("IsSelfPickUp", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Bool)]
        [SearchIndexSchema]
        public bool? IsSelfPickUp { get; private set; }
        /// <summary>
        /// 是否加急
        /// </summary>
        [TSColumn("IsUrgent", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Bool)]
        [SearchIndexSchema]
        public bool? IsUrgent { get; private set; }

        /// <summary>
        /// 打印次数
        /// </summary>
        [TSColumn("PrintCount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Long)]
        [SearchIndexSchema]
        public long? PrintCount { get; private set; }

        /// <summary>
        /// 首次打印机ID
        /// </summary>
        [TSColumn("FirstPrinterId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? FirstPrinterId { get; private set; }

        /// <summary>
        /// 首次打印机名称
        /// </summary>
        [TSColumn("FirstPrinterName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string FirstPrinterName { get; private set; }

        /// <summary>
        /// 首次打印时间
        /// </summary>
        [TSColumn("FirstPrintTime", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Long)]
        [SearchIndexSchema]
        public long? FirstPrintTime { get; private set; }

        /// <summary>
        /// 最后打印机ID
        /// </summary>
        [TSColumn("LastPrinterId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public Guid? LastPrinterId { get; private set; }

        /// <summary>
        /// 最后打印机名称
        /// </summary>
        [TSColumn("LastPrinterName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public string LastPrinterName { get; private set; }

        /// <summary>
        /// 最后打印时间
        /// </summary>
        [TSColumn("LastPrintTime", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Long)]
        public long? LastPrintTime { get; private set; }

        /// <summary>
        /// 所有打印机ID和时间记录
        /// </summary>
        [TSColumn("PrintHistories", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.JsonString)]
        public List<PrintHistory> PrintHistories { get; private set; }

        /// <summary>
        /// 关联订单编号
        /// </summary>
        [TSColumn("RelatedSalesOrderCodes", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.StringArray)]
        [SearchIndexSchema]
        public List<string> RelatedSalesOrderCodes { get; private set; }

        /// <summary>
        /// 备注
        /// </summary>
        [TSColumn("Remark", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string Remark { get; private set; }

        /// <summary>
        /// 创建人id
        /// </summary>
        [TSColumn("CreatorId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? CreatorId { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        [TSColumn("CreatorName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string CreatorName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [TSColumn("CreationTime", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.DateTime)]
        [SearchIndexSchema]
        public DateTime? CreationTime { get; set; }

        #region
        /// <summary>
        /// 修改人id
        /// </summary>
        [TSColumn("LastModifierId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LastModifierId { get; set; }
        /// <summary>
        /// 修改人名称
        /// </summary>
        [TSColumn("LastModifierName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string LastModifierName { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [TSColumn("LastModificationTime", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.DateTime)]
        [SearchIndexSchema]
        public DateTime? LastModificationTime { get; set; }
        #endregion

        #region
        /// <summary>
        /// 是否删除
        /// </summary>
        [TSColumn("IsDeleted", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Bool)]
        [SearchIndexSchema]
        public bool? IsDeleted { get; set; }
        /// <summary>
        /// 删除人id
        /// </summary>
        [TSColumn("DeleterId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? DeleterId { get; set; }
        /// <summary>
        /// 删除人名称
        /// </summary>
        [TSColumn("DeleterName", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        [SearchIndexSchema]
        public string DeleterName { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        [TSColumn("DeletionTime", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.DateTime)]
        [SearchIndexSchema]
        public DateTime? DeletionTime { get; set; }
        #endregion

        /// <summary>
        /// 活动商品列表，记录优惠后金额，
        /// </summary>
        [TSColumn("ActivityList", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.JsonString)]
        public List<ActivityItem> ActivityList { get; private set; }
        /// <summary>
        /// 促销金额
        /// </summary>
        [TSColumn("PromotionTotalAmount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        public decimal? PromotionTotalAmount { get; private set; }
        /// <summary>
        /// 金额优惠活动ID
        /// </summary>
        [TSColumn("TotalAmountActivityId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public Guid? TotalAmountActivityId { get; private set; }
        /// <summary>
        /// 促销折扣
        /// </summary>
        [TSColumn("PromotionTotalDiscount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        public decimal? PromotionTotalDiscount { get; private set; }
        /// <summary>
        /// 折扣优惠活动ID
        /// </summary>
        [TSColumn("TotalDiscountActivityId", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.String)]
        public Guid? TotalDiscountActivityId { get; private set; }

        /// <summary>
        /// 活动后商品总金额
        /// </summary>
        [TSColumn("ActivityTotalAmount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        public decimal? ActivityTotalAmount { get; private set; }

        /// <summary>
        /// 赠送商品总金额
        /// </summary>
        [TSColumn("FreeAmount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        public decimal? FreeAmount { get; private set; }

        /// <summary>
        /// 订单商品总金额
        /// </summary>
        [TSColumn("TotalAmount", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Decimal)]
        public decimal? TotalAmount { get; private set; }

        /// <summary>
        /// 是否为导入的初始化数据
        /// </summary>
        [TSColumn("IsInit", ColumnType = AgentHub.Shared.TSCommonUtils.Models.TSColumnType.Bool)]
        [SearchIndexSchema]
        public bool? IsInit { get; private set; }

        /// <summary>
        /// 设置活动后商品总金额
        /// </summary>
        /// <param name="activityTotalAmount"></param>
        /// <returns></returns>
        public SalesDraftOrder SetActivityTotalAmount(decimal? activityTotalAmount) {
            // ReloadPrice writes this as (sum of line activity amounts minus PromotionTotalAmount)
            // times the order discount factor, and it derives FreeAmount and TotalReceivable from
            // it.
            ActivityTotalAmount = activityTotalAmount;
            return this;
        }
        /// <summary>
        /// 设置赠送商品总金额
        /// </summary>
        /// <param name="freeAmount"></param>
        /// <returns></returns>
        public SalesDraftOrder SetFreeAmount(decimal? freeAmount) {
            // ReloadPrice sets this to TotalAmount minus ActivityTotalAmount, so it holds every
            // reduction from the original-price total: free lines, line promotions and order-level
            // promotions.
            FreeAmount = freeAmount;
            return this;
        }
        /// <summary>
        /// 设置订单商品总金额
        /// </summary>
        /// <param name="totalAmount"></param>
        /// <returns></returns>
        public SalesDraftOrder SetTotalAmount(decimal? totalAmount) {
            // In ReloadPrice this is the sum of each line's OriPrice times Count, free lines
            // included, before any promotion.
            TotalAmount = totalAmount;
            return this;
        }

        /// <summary>
        /// 设置折扣优惠使用的活动Id
        /// </summary>
        /// <param name="totalDiscountActivityId"></param>
        /// <returns></returns>
        public SalesDraftOrder SetTotalDiscountActivityId(Guid? totalDiscountActivityId) {
            // Only stored; ReloadPrice reads PromotionTotalDiscount, not this ID.
            TotalDiscountActivityId = totalDiscountActivityId;
            return this;
        }

        /// <summary>
        /// Leaves every property at its default, so SalesDraftProductList, TotalReceivable and
        /// PrintCount are null. SetSalesDraftProductList must run before AddSalesDraftProduct on an
        /// instance built this way, or the Add call meets a null list.
        /// </summary>
        public SalesDraftOrder() { }

        /// <summary>
        /// Sets the basic order fields through the fluent setters. It then starts with an empty
        /// line list, a zero receivable, zero prints, and marks the order as not deleted. The other
        /// totals and client details such as code and region are set later.
        /// </summary>
        public SalesDraftOrder(Guid? tenantId, string code, Guid? clientId, string clientName, string organizationCode, Guid? lineId, string lineName,
            string address, DateTime? deliveryDate, string deliveryAddress, string deliveryLocation, string deliveryContact, string deliveryContactPhone, bool? needInvoice,
            bool? isSelfPickUp, bool? isInit, string remark) {
            // The setters only assign, so their order here has no effect; client code, region,
            // owner and visits stay null until SetClientInfo.
            this.SetTenantId(tenantId)
                .SetCode(code)
                .SetClientId(clientId)
                .SetClientName(clientName)
                .SetOrganizationCode(organizationCode)
                .SetDeliveryDate(deliveryDate)
                .SetDeliveryAddress(deliveryAddress)
                .SetDeliveryLocation(deliveryLocation)
                .SetDeliveryContact(deliveryContact)
                .SetDeliveryContactPhone(deliveryContactPhone)
                .SetLineId(lineId)
                .SetLineName(lineName)
                .SetAddress(address)
                .SetNeedInvoice(needInvoice)
                .SetIsSelfPickUp(isSelfPickUp)
                .SetRemark(remark)
                .SetIsInit(isInit);
            // AddSalesDraftProduct and ReloadPrice both add to this list, so it must exist before
            // the first line is added.
            this.SalesDraftProductList = new List<SalesDraftOrderItem>();
            // The receivable starts at 0 so that AddSalesDraftProduct can add to it.
            this.TotalReceivable = 0;
            // AddPrintHistory adds one to this value on each print, so it starts at zero rather
            // than null.
            this.PrintCount = 0;
            // New orders start as not deleted; the deleter fields stay null.
            this.IsDeleted = false;
        }

        /// <summary>
        /// 设置入量
        /// </summary>
        /// <param name="entryNumber"></param>
        /// <returns></returns>
        public SalesDraftOrder SetEntryNumber(int? entryNumber) {
            // Stored only; nothing in this class reads EntryNumber.
            EntryNumber = entryNumber;
            return this;
        }

        /// <summary>
        /// 设置促销优惠的折扣
        /// </summary>
        /// <param name="promotionTotalDiscount"></param>
        /// <returns></returns>
        public SalesDraftOrder SetPromotionTotalDiscount(decimal? promotionTotalDiscount) {
            // ReloadPrice uses this as a multiplier only when it lies strictly between 0 and 1;
            // null, 0, negatives, 1 or more all count as factor 1, i.e. no discount.
            PromotionTotalDiscount = promotionTotalDiscount;
            return this;
        }

        /// <summary>
        /// 设置金额优惠使用的活动Id
        /// </summary>
        /// <param name="totalAmountActivityId"></param>
        /// <returns></returns>
        public SalesDraftOrder SetTotalAmountActivityId(Guid? totalAmountActivityId) {
            // Only stored; ReloadPrice reads PromotionTotalAmount, not this ID.
            TotalAmountActivityId = totalAmountActivityId;
            return this;
        }

        /// <summary>
        /// 设置促销优惠的金额
        /// </summary>
        /// <param name="promotionTotalAmount"></param>
        /// <returns></returns>
        public SalesDraftOrder SetPromotionTotalAmount(decimal? promotionTotalAmount) {
            // ReloadPrice subtracts this from the summed line amounts before applying the
            // discount, treating null as 0.
            PromotionTotalAmount = promotionTotalAmount;
            return this;
        }

        /// <summary>
        /// 添加销售单项
        /// </summary>
        /// <param name="item"></param>
        public void AddSalesDraftProduct(SalesDraftOrderItem item) {
            // A null item is skipped without error, leaving both the list and the receivable
            // unchanged.
            if (item != null) {
                SalesDraftProductList.Add(item);
                // Free lines are still kept in the list but do not raise the receivable. Example:
                // a paid line of 30 and a free line of 10 leave TotalReceivable at 30.
                if (!item.IsFree) {
                    // If TotalReceivable is null, the sum stays null and the item's amount is
                    // lost. The constructor sets it to 0 to avoid this.
                    TotalReceivable = TotalReceivable + item.Amount;
                }
            }
        }

        #region Set properties
        /// <summary>
        /// Each setter here assigns one property and returns this so calls chain; none validates
        /// its argument, and list arguments are stored as the caller's own reference.
        /// </summary>
        public SalesDraftOrder SetTenantId(Guid? tenantId) {
            TenantId = tenantId; return this;
        }
        public SalesDraftOrder SetCode(string code) {
            Code = code; return this;
        }
        public SalesDraftOrder SetClientId(Guid? clientId) {
            ClientId = clientId; return this;
        }
        public SalesDraftOrder SetClientName(string clientName) {
            ClientName = clientName; return this;
        }
        public SalesDraftOrder SetClientCode(string clientCode) {
            ClientCode = clientCode; return this;
        }
        public SalesDraftOrder SetChain(Guid? chain) {
            Chain = chain; return this;
        }
        public SalesDraftOrder SetParentId(Guid? parentId) {
            ParentId = parentId; return this;
        }
        public SalesDraftOrder SetOwnerId(Guid? ownerId) {
            OwnerId = ownerId; return this;
        }
        public SalesDraftOrder SetOwnerName(string ownerName) {
            OwnerName = ownerName; return this;
        }
        public SalesDraftOrder SetProvince(string province) {
            Province = province; return this;
        }
        public SalesDraftOrder SetCity(string city) {
            City = city; return this;
        }
        public SalesDraftOrder SetDistrict(string district) {
            District = district; return this;
        }
        public SalesDraftOrder SetStreet(string street) {
            Street = street; return this;
        }
        public SalesDraftOrder SetAdCode(string adCode) {
            AdCode = adCode; return this;
        }
        public SalesDraftOrder SetArea(string area) {
            Area = area; return this;
        }
        /// <summary>
        /// The caller's list itself is kept, so later changes to that list show on this order.
        /// </summary>
        public SalesDraftOrder SetVisits(List<int> visits) {
            Visits = visits; return this;
        }
        public SalesDraftOrder SetOrganizationCode(string organizationCode) {
            OrganizationCode = organizationCode; return this;
        }

        /// <summary>
        /// Overwrites every client field at once, including ClientId, ClientName and
        /// OrganizationCode already set by the constructor; a null argument clears the matching
        /// field.
        /// </summary>
        public SalesDraftOrder SetClientInfo(Guid? clientId, string clientName, string clientCode, Guid? chain, Guid? parentId, Guid? ownerId,
            string ownerName, string province, string city, string district, string street, string adCode, string area,
           List<int> visits, string organizationCode) {
            this
                .SetClientId(clientId)
                .SetClientName(clientName)
                .SetClientCode(clientCode)
                .SetChain(chain)
                .SetParentId(parentId)
                .SetOwnerId(ownerId)
                .SetOwnerName(ownerName)
                .SetProvince(province)
                .SetCity(city)
                .SetDistrict(district)
                .SetStreet(street)
                .SetAdCode(adCode)
                .SetArea(area)
                .SetVisits(visits)
                .SetOrganizationCode(organizationCode);
            return this;
        }

        public SalesDraftOrder SetLineId(Guid? lineId) {
            this.LineId = lineId; return this;
        }

        public SalesDraftOrder SetLineName(string lineName) {
            this.LineName = lineName; return this;
        }

        public SalesDraftOrder SetDeliveryDate(DateTime? deliveryDate) {
            DeliveryDate = deliveryDate; return this;
        }

        public SalesDraftOrder SetDeliveryAddress(string deliveryAddress) {
            DeliveryAddress = deliveryAddress; return this;
        }
        public SalesDraftOrder SetDeliveryLocation(string deliveryLocation) {
            DeliveryLocation = deliveryLocation; return this;
        }
        public SalesDraftOrder SetDeliveryContact(string deliveryContact) {
            DeliveryContact = deliveryContact; return this;
        }

        public SalesDraftOrder SetDeliveryContactPhone(string deliveryContactPhone) {
            DeliveryContactPhone = deliveryContactPhone; return this;
        }

        public SalesDraftOrder SetAddress(string address) {
            Address = address; return this;
        }
        public SalesDraftOrder SetNeedInvoice(bool? needInvoice) {
            NeedInvoice = needInvoice; return this;
        }

        /// <summary>
        /// Replaces the running total kept by AddSalesDraftProduct; later additions build on this
        /// value, and a null here turns every later sum null.
        /// </summary>
        public SalesDraftOrder SetTotalReceivable(decimal? totalReceivable) {
            TotalReceivable = totalReceivable; return this;
        }

        /// <summary>
        /// Stored only; no method in this class derives ReceivableBalance.
        /// </summary>
        public SalesDraftOrder SetReceivableBalance(decimal? receivableBalance) {
            ReceivableBalance = receivableBalance; return this;
        }
        public SalesDraftOrder SetReceivableDays(int? receivableDays) {
            ReceivableDays = receivableDays; return this;
        }

        /// <summary>
        /// Stored only; ReloadPrice works from each line's own activity fields, not from this list.
        /// </summary>
        public SalesDraftOrder SetActivityList(List<ActivityItem> activityList) {
            ActivityList = activityList; return this;
        }

        public SalesDraftOrder SetIsSelfPickUp(bool? isSelfPickUp) {
            IsSelfPickUp = isSelfPickUp; return this;
        }

        /// <summary>
        /// Every call adds one to PrintCount and appends the entry, then re-sorts the whole history
        /// by PrintTime and recomputes the first and last printer fields from both ends. Example:
        /// with an entry at 10:00 already logged, adding one at 09:00 makes the new entry the first
        /// print while the 10:00 entry stays the last.
        /// </summary>
        public SalesDraftOrder AddPrintHistory(PrintHistory printHistory) {
            this.PrintCount = this.PrintCount + 1;
            // Both a null and an empty history are replaced by a new list; for an empty one this
            // changes nothing.
            if (this.PrintHistories.IsNullOrEmpty()) {
                this.PrintHistories = new List<PrintHistory>();
            }
            this.PrintHistories.Add(printHistory);
            // OrderBy is stable, so two prints with the same PrintTime keep the order in which
            // they were added, and the later-added one counts as last.
            this.PrintHistories = this.PrintHistories.OrderBy(x => x.PrintTime).ToList();
            // The list holds at least the entry just added, so First and Last cannot fail here.
            var firstPrintHistory = this.PrintHistories.First();
            this.FirstPrinterId = firstPrintHistory.PrinterId;
            this.FirstPrinterName = firstPrintHistory.PrinterName;
            // Print times are kept as Unix milliseconds, converted by DateTimeHelper from the
            // entry's PrintTime.
            this.FirstPrintTime = DateTimeHelper.ToUnixTimeMilliseconds(firstPrintHistory.PrintTime);
            var lastPrintHistory = this.PrintHistories.Last();
            this.LastPrinterId = lastPrintHistory.PrinterId;
            this.LastPrinterName = lastPrintHistory.PrinterName;
            this.LastPrintTime = DateTimeHelper.ToUnixTimeMilliseconds(lastPrintHistory.PrintTime);
            return this;
        }

        public SalesDraftOrder SetRemark(string remark) {
            Remark = remark; return this;
        }

        /// <summary>
        /// Does not recompute TotalReceivable or any other total; ReloadPrice calls this with an
        /// empty list and then refills it.
        /// </summary>
        public SalesDraftOrder SetSalesDraftProductList(List<SalesDraftOrderItem> salesDraftProductList) {
            SalesDraftProductList = salesDraftProductList; return this;
        }
        public SalesDraftOrder SetIsInit(bool? isInit) {
            IsInit = isInit; return this;
        }

        /// <summary>
        /// Takes a non-nullable time, so this path always records a creation time, while the
        /// creator ID may still be null.
        /// </summary>
        public SalesDraftOrder SetCreationTime(DateTime creationTime, Guid? creatorId, string creatorName) {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;
            return this;
        }
        /// <summary>
        /// Like SetCreationTime, always records a time; the modifier ID and name may be null.
        /// </summary>
        public SalesDraftOrder SetModificationInfo(DateTime lastmodificationTime, Guid? lastModifierId, string lastModifierName) {
            LastModificationTime = lastmodificationTime;
            LastModifierId = lastModifierId;
            LastModifierName = lastModifierName;
            return this;
        }


        #endregion
        /// <summary>
        /// Delegates to the warehouse check; originalSalesDraftOrder is passed through but not read
        /// there.
        /// </summary>
        public static void CheckUpdateSalesDraftOrder(SalesDraftOrder originalSalesDraftOrder, SalesDraftOrder updateSalesDraftOrder) {
            CheckUpdateSalesDraftOrderWarehouse(originalSalesDraftOrder, updateSalesDraftOrder);
        }

        /// <summary>
        /// Throws a UserFriendlyException when the updated line list is null or empty, and another
        /// when CheckWarehouseUnique rejects the list as drawn from more than one warehouse. The
        /// empty check runs first, so CheckWarehouseUnique always receives at least one line.
        /// </summary>
        public static void CheckUpdateSalesDraftOrderWarehouse(SalesDraftOrder originalSalesDraftOrder, SalesDraftOrder updateSalesDraftOrder) {
            if ((updateSalesDraftOrder.SalesDraftProductList ?? new List<SalesDraftOrderItem>()).IsNullOrEmpty()) {
                throw new UserFriendlyException("待更新货品列表不能为空，或者请取消订单");
            }
            if (!SalesDraftOrderItem.CheckWarehouseUnique(updateSalesDraftOrder.SalesDraftProductList ?? new List<SalesDraftOrderItem>())) {
                throw new UserFriendlyException("待更新的货品列表来自多个仓库，请修改后再进行更新");
            }
        }

        /// <summary>
        /// Rebuilds the order's line list from updateProductList, changing those item objects in
        /// place, then derives TotalAmount, ActivityTotalAmount, FreeAmount and TotalReceivable.
        /// PromotionTotalAmount and PromotionTotalDiscount must already be set, because the order
        /// totals depend on them. Example: line A 10 x 3 at discount 0.8 and free line B 5 x 2 give
        /// TotalAmount 40 and activity sum 24; with PromotionTotalAmount 4 and discount 0.9,
        /// ActivityTotalAmount is (24 - 4) x 0.9 = 18, FreeAmount 22 and TotalReceivable 18.00.
        /// </summary>
        public static SalesDraftOrder ReloadPrice(List<SalesDraftOrderItem> updateProductList, SalesDraftOrder salesDraftOrder) {
            // Starting from an empty list means lines from the old order that are not in
            // updateProductList are dropped.
            salesDraftOrder.SetSalesDraftProductList(new List<SalesDraftOrderItem>());
            foreach (var item in updateProductList) {
                var OriPrice = item.OriPrice;
                var count = item.Count;
                // Amount always uses the original price, so TotalAmount below measures the order
                // before any promotion.
                item.Amount = OriPrice * count;
                // The item is added before its promotion fields are set; since the list holds the
                // same object, the later changes still show in the list.
                salesDraftOrder.SalesDraftProductList.Add(item);
                // A free line gets price 0 and activity amount 0, then falls through to the shared
                // profit step, where GrossProfit becomes minus CostAmount and the ratio is null
                // because the amount is 0.
                if (item.IsFree) {
                    item.PromotionPrice = 0;
                    item.ActivityAmount = item.PromotionPrice * count;
                }
                else if (item.ActivityId != null && item.ActivityId != Guid.Empty) {
                    // Discount has priority over the other two rules and applies only strictly
                    // between 0 and 1. Example: OriPrice 10, discount 0.8, Count 3 gives
                    // PromotionPrice 8 and ActivityAmount 24.
                    if (item.PromotionDiscount != null && item.PromotionDiscount > 0 && item.PromotionDiscount < 1) {
                        item.PromotionPrice = (OriPrice) * item.PromotionDiscount;
                        item.ActivityAmount = item.PromotionPrice.Value * count;

                        item.GrossProfit = item.CostAmount == null ? null : item.ActivityAmount - item.CostAmount;
                        // The ratio is null when there is no profit figure or when ActivityAmount
                        // is 0, which also avoids dividing by zero.
                        item.GrossProfitRatio = (item.GrossProfit == null || item.ActivityAmount == 0) ? null : item.GrossProfit / item.ActivityAmount;
                        // Skips the shared profit step at the loop's end, which would otherwise
                        // compute the same figures again.
                        continue;
                    }

                    // Amount off the line total. PromotionPrice stays at OriPrice and only
                    // ActivityAmount carries the reduction. Example: OriPrice 10, Count 3,
                    // PromotionAmount 5 gives ActivityAmount 25.
                    if (item.PromotionAmount != null && item.PromotionAmount > 0) {
                        item.PromotionPrice = item.OriPrice;
                        var oriAmount = (OriPrice) * count;
                        item.ActivityAmount = oriAmount - item.PromotionAmount;

                        item.GrossProfit = item.CostAmount == null ? null : item.ActivityAmount - item.CostAmount;
                        item.GrossProfitRatio = (item.GrossProfit == null || item.ActivityAmount == 0) ? null : item.GrossProfit / item.ActivityAmount;
                        continue;
                    }

                    // A fixed promotion price already on the item. Example: PromotionPrice 9 and
                    // Count 3 give ActivityAmount 27. If none of the three rules applies,
                    // ActivityAmount keeps the value it arrived with.
                    if (item.PromotionPrice != null && item.PromotionPrice > 0) {
                        var promotionPrice = item.PromotionPrice.Value;
                        item.ActivityAmount = promotionPrice * count;
                    }
                }
                // Profit is measured against the promoted amount when one exists, otherwise
                // against the original-price amount.
                var amount = item.ActivityAmount ?? item.Amount;
                item.GrossProfit = item.CostAmount == null ? null : amount - item.CostAmount;
                item.GrossProfitRatio = (item.GrossProfit == null || amount == 0) ? null : item.GrossProfit / amount;
            }
            // Free lines count here at their original price, which is why FreeAmount can be
            // derived by subtraction below.
            salesDraftOrder.SetTotalAmount(salesDraftOrder.SalesDraftProductList.Sum(x => x.Amount));
            // An order-level amount off; null counts as 0.
            decimal settingOrderTotalAmount = salesDraftOrder.PromotionTotalAmount ?? 0;
            // Values outside the open range 0 to 1 count as 1 so they cannot zero, flip or enlarge
            // the total.
            decimal settingOrderTotalDiscount = (salesDraftOrder.PromotionTotalDiscount == null || salesDraftOrder.PromotionTotalDiscount <= 0 || salesDraftOrder.PromotionTotalDiscount >= 1)
                ? 1 : salesDraftOrder.PromotionTotalDiscount.Value;

            // Free lines add 0 here, since their ActivityAmount was set to 0; lines with no
            // activity amount add their original-price amount.
            decimal autoAmount = salesDraftOrder.SalesDraftProductList.Sum(x => x.ActivityAmount == null ? x.Amount : x.ActivityAmount) ?? 0;
            var differenceAmount = autoAmount - settingOrderTotalAmount;

            // The order-level amount is subtracted before the discount is applied. Example:
            // activity sum 24, amount off 4, discount 0.9 gives (24 - 4) x 0.9 = 18, not 24 x 0.9
            // - 4 = 17.6.
            salesDraftOrder.SetActivityTotalAmount((differenceAmount * settingOrderTotalDiscount));
            // Holds every reduction from TotalAmount, not only free lines: 40 - 18 = 22 in the
            // running example.
            salesDraftOrder.SetFreeAmount(salesDraftOrder.TotalAmount - salesDraftOrder.ActivityTotalAmount);

            // ActivityTotalAmount was just set from non-nullable values, so the receivable is
            // taken from it here.
            decimal totalReceivablePromoted = salesDraftOrder.ActivityTotalAmount == null ? salesDraftOrder.TotalAmount.Value : salesDraftOrder.ActivityTotalAmount.Value;

            // Rounds to two places with halves away from zero, so 18.345 becomes 18.35 and -18.345
            // becomes -18.35. This replaces any running total that AddSalesDraftProduct kept.
            salesDraftOrder.SetTotalReceivable(decimal.Round(totalReceivablePromoted, 2, MidpointRounding.AwayFromZero));
            return salesDraftOrder;
        }

        /// <summary>
        /// 设置关联订单编号
        /// </summary>
        /// <param name="relatedSalesOrderCodes"></param>
        /// <returns></returns>
        public SalesDraftOrder SetRelatedSalesOrderCodes(List<string> relatedSalesOrderCodes) {
            // The caller's list is kept as given, so later changes to it show on this order.
            RelatedSalesOrderCodes = relatedSalesOrderCodes;
            return this;
        }
    }
}
