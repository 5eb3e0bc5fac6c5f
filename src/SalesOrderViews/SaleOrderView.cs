/*
 * Declares a flat row type that puts the fields of an order line, its client, its warehouse and
 * its product side by side in one entity, so a single row can be read without joins. It holds no
 * logic, since every member is an auto-property. Non-nullable numbers default to zero and nullable
 * ones to null until they are set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace SaleManagement.SalesOrderViews
{
    public class SaleOrderView : Entity<Guid>
    {
        /// <summary>
        /// The [Key] attribute marks the string Index as the key for data-annotation mapping,
        /// alongside the Guid Id that Entity&lt;Guid&gt; already provides.
        /// </summary>
        [Key]
        public string Index { get; set; }
        /// <summary>
        /// This is a plain string on a class that does not implement IMultiTenant, so ABP's
        /// automatic tenant filter does not use it, and any tenant restriction must compare it
        /// explicitly.
        /// </summary>
        public string TenantId { get; set; }
        // 来自订单    
        public string Code { get; set; }
        public string ClientId { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Count and Price are non-nullable, so they read as zero when unset, and unlike the
        /// nullable amounts below, a zero here cannot be told apart from a missing value.
        /// </summary>
        public decimal Count { get; set; }
        public string WarehouseId { get; set; }
        public decimal Price { get; set; }
        public string Batch { get; set; }        
        public bool IsFree { get; set; }     

        /// <summary>
        /// The expense type id is a string here but a Guid in
        /// FreeProductExpenseApplicationOrderInfo, so moving a value between the two needs a
        /// conversion.
        /// </summary>
        public string ExpenseTypeId { get; set; }
        public string ExpenseTypeName { get; set; }

        // 原价
        public decimal? OriPrice { get; set; }

        // 单据录入时间
        public long CreationTime { get; set; }

        // 连锁账套
        public string Chain { get; set; }
        // 客户SKU
        public string ClientProductCode { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal? Discount { get; set; }

        // 促销单价
        public decimal? PromotionPrice { get; set; }

        // 促销金额
        public decimal? PromotionAmount { get; set; }
        public string ReservedField_1 { get; set; }
        public string OrderRemark { get; set; }
        public string DeliveryAddress { get; set; }
        //客户信息
        public string ClientName { get; set; }
        public string ClientCode { get; set; }
        public string Visits { get; set; }
        public string Address { get; set; }
        public string Province { get; set; }
        public string AdCode { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Channel is a nullable int code, and null means no channel was recorded.
        /// </summary>
        public int? Channel { get; set; }
        public string OrderOwnerName { get; set; }
        public string OwnerName { get; set; }
        public string OrganizationName { get; set; }

        // 订单
        // 辅助单位数量
        public decimal? PCSCount { get; set; }
        //成本价
        public decimal? PurchasePrice { get; set; }
        //成本额
        public decimal? CostAmount { get; set; }
        //成本单价
        public decimal? CostPrice { get; set; }
        // 追加 订单金额合计
        public decimal? Amount { get; set; }
        // 追加 含 订单金额合计
        public decimal? TotalAmount { get; set; }

        // 毛利
        public decimal? GrossProfit { get; set; }
        // 毛利率
        public decimal? GrossProfitRatio { get; set; }

        public  int? Expired { get; set; }  

        /// <summary>
        /// Date and DateString are separate properties, and nothing here keeps the long value and
        /// its text form in step.
        /// </summary>
        public long? Date { get; set; }
        public string DateString { get; set; }
        public string Status { get; set; }
        public string CreatorName { get; set; }


        public string WarehouseName { get; set; }

   
        /// <summary>
        /// These delivery timestamps are nullable longs, so null shows a delivery date or
        /// completion that has not been set.
        /// </summary>
        public long? DeliveryDate { get; set; }
        public long? DeliveryCompleteDateTime { get; set; }
        public string LineName { get; set; }
        public string Remark { get; set; }
        public int? Week { get; set; }
        public string Level { get; set; }



        // 商品
        public string ProductName { get; set; }
        /// <summary>
        /// ProductCode is the product's own code, while ClientProductCode above holds the client's
        /// SKU for the same item.
        /// </summary>
        public string ProductCode { get; set; }

        /// 条形码
        public string BarCode { get; set; }

        /// 类目ID
        public string Category { get; set; }

        /// <summary>
        /// 类目名称
        /// </summary>
        public string ProductCategoryName { get; set; }

        /// <summary>
        /// 类目全名称
        /// </summary>
        public string ProductCategoryFullName { get; set; }

        /// 产品类型
        public string ProductTypeName { get; set; }

        /// 包装类型：0--普通（非经销），1-常规产品，2-临期产品，5-活动产品
        public int? ProductPackageType { get; set; }

        /// <summary>
        /// 品牌ID
        /// </summary>
        public string BrandId { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// 本位码售价
        public decimal? BCPrice { get; set; }

        // 规格
        public decimal? Size { get; set; }
        // 商品Id
        public string ProductId { get; set; }
        // 最小条码
        public string MinimumBarcode { get; set; }
        // 商品最新价格表身体的行号
        public int? RowIndex { get; set; }
    }
}
