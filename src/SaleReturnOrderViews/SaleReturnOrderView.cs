/*
 * A flat, read-oriented row for one sale return order line that puts order, client, address,
 * product, warehouse, audit and cost figures side by side in a single entity. It holds no logic,
 * only properties, so any rules about these values live in the code that fills or queries it. Ids,
 * including TenantId, ClientId, WarehouseId, ProductId and BrandId, are strings here rather than
 * Guids, and timestamps are longs.
 */
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Aliyun.OTS.DataModel.Search;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace SaleManagement.SaleReturnOrderViews
{
    public class SaleReturnOrderView : Entity<Guid>
    {
        /// <summary>
        /// [Key] marks Index as the key for code that reads System.ComponentModel.DataAnnotations,
        /// while the Guid Id inherited from Entity&lt;Guid&gt; still exists beside it.
        /// </summary>
        [Key]
        public string Index { get; set; }
        public string TenantId { get; set; }
        public string Code { get; set; }
        public string ClientId { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Count and Price are non-nullable, so an unset value reads as 0 and not as missing.
        /// </summary>
        public decimal Count { get; set; }
        public string WarehouseId { get; set; }
        public decimal Price { get; set; }
        public string Batch { get; set; }
        public bool IsFree { get; set; }
        public string ExpenseTypeId { get; set; }
        public string ExpenseTypeName { get; set; }
        /// <summary>
        /// CreationTime, Date, DeliveryDate, DeliveryCompleteDateTime and AuditTime are kept as
        /// numbers, and DateString holds a text form next to Date.
        /// </summary>
        public long CreationTime { get; set; }
        public string Chain { get; set; }
        public string ClientProductCode { get; set; }
        public string OrderRemark { get; set; }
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
        /// Coded values such as Channel, Expired, Week, ProductPackageType and WriteOffMethod are
        /// nullable ints, so a row can leave them empty instead of holding 0.
        /// </summary>
        public int? Channel { get; set; }
        public string OrderOwnerName { get; set; }
        public string OwnerName { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// The nullable decimals from PCSCount to GrossProfitRatio can be absent on a row. Code
        /// that sums or divides them has to handle null.
        /// </summary>
        public decimal? PCSCount { get; set; }
        public decimal? PurchasePrice { get; set; }
        public decimal? CostAmount { get; set; }
        public decimal? CostPrice { get; set; }
        public decimal? Amount { get; set; }
        public decimal? GrossProfit { get; set; }
        public decimal? GrossProfitRatio { get; set; }
        public int? Expired { get; set; }
        public long? Date { get; set; }
        public string DateString { get; set; }
        public string Status { get; set; }
        public string CreatorName { get; set; }
        public string WarehouseName { get; set; }
        public long? DeliveryDate { get; set; }
        public long? DeliveryCompleteDateTime { get; set; }
        public string LineName { get; set; }
        public string Remark { get; set; }
        public int? Week { get; set; }
        public string Level { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public string BarCode { get; set; }
        public string Category { get; set; }
        public string ProductCategoryName { get; set; }
        public string ProductCategoryFullName { get; set; }
        public string ProductTypeName { get; set; }
        public int? ProductPackageType { get; set; }

        public string BrandId { get; set; }
        public string BrandName { get; set; }
        public decimal? BCPrice { get; set; }
        public decimal? Size { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsAudited { get; set; }
        public string TakerName { get; set; }
        public decimal? InboundDifferenceAmount { get; set; }
        public int? WriteOffMethod { get; set; }
        public string AuditorName { get; set; }
        public long? AuditTime { get; set; }
        public string SalesWarehouseName { get; set; }
        public string ProductId { get; set; }
        /// <summary>
        /// IsDeleted is a plain bool on this class, and the class implements no soft-delete
        /// interface of its own.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string MinimumBarcode { get; set; }
    }
}
