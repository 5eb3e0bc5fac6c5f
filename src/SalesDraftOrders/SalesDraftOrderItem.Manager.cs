/*
 * A plain line of a draft sales order holding product, price, count, promotion, warehouse and cost
 * fields, some tagged with SearchIndexSchema and a search field type. Two static helpers work on
 * lists of these lines. CheckWarehouseUnique tells whether all lines share one warehouse.
 * MergeProductList drops zero-count lines, joins lines that match on product, unit, batch, free
 * flag, activity, expense type and remark, and checks that the lines it joins agree on price. The
 * merged lines are new objects, and only some fields are copied into them.
 */
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Aliyun.OTS.DataModel.Search;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using ProductManagement.Products;
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Services;

namespace SaleManagement.SalesDraftOrders
{
   public class SalesDraftOrderItem
    {
        /// <summary>
        /// Tagged properties carry a KEYWORD or BOOLEAN field type for the search index. Untagged
        /// properties carry no such metadata.
        /// </summary>
        [SearchIndexSchema(FieldType.KEYWORD, null, false)]
        public Guid ProductId { get; set; }
        [SearchIndexSchema(FieldType.KEYWORD, null, false)]
        public string ProductName { get; set; }
        public string Batch { get; set; }
        public decimal Price { get; set; }
        public decimal Count { get; set; }
        public string Unit { get; set; }
        public decimal? PCSCount { get; set; }
        public ProductPackageType PackageType { get; set; }
        public string ClientProductCode { get; set; }
        public decimal Amount { get; set; }
        [SearchIndexSchema(FieldType.KEYWORD, null, false)]
        public Guid WarehouseId { get; set; }
        [SearchIndexSchema(FieldType.KEYWORD, null, false)]
        public string WarehouseName { get; set; }
        [SearchIndexSchema(FieldType.BOOLEAN, null, false)]
        public bool IsFree { get; set; }
        public Guid? ExpenseTypeId { get; set; }
        public string ExpenseTypeName { get; set; }
        public decimal? PromotionPrice { get; set; }
        public decimal? PromotionAmount { get; set; }
        public decimal? PromotionDiscount { get; set; }
        public decimal? ActivityAmount { get; set; }
        public int? ActivityCount { get; set; }
        public Guid? ActivityId { get; set; }
        public string Remark { get; set; }
        public Guid? BrandId { get; set; }
        public string BrandName { get; set; }
        public decimal OriPrice { get; set; }
        public decimal? Discount { get; set; }
        public string Code { get; set; }
        public decimal? BCPrice { get;  set; }
        public string Barcode { get; set; }
        public string BoxBarcode { get; set; }
        public int? Expired { get; set; }
        public string ProductTypeName { get; set; }
        public string ProductCategoryName { get; set; }
        public decimal? Size { get; set; }
        public ProductLevel? Level { get; set; }
        [SearchIndexSchema(FieldType.KEYWORD, null, false)]
        public Guid? CostPriceLogId { get; set; }
        public decimal? CostPrice { get; set; }
        public decimal? CostAmount { get; set; }
        public decimal? GrossProfit { get; set; }
        public decimal? GrossProfitRatio { get; set; }
        public int? RowIndex { get; set; }
        /// <summary>
        /// Returns true when the lines hold at most one distinct WarehouseId, which includes an
        /// empty list. Warehouses A, A and B give two distinct ids and return false.
        /// </summary>
        public static bool CheckWarehouseUnique(List<SalesDraftOrderItem> salesDraftOrderItems)
        {
            if (salesDraftOrderItems.Select(x=>x.WarehouseId).Distinct().Count()>1)
            {
                return false;
            }
            return true;
        }
        public static List<SalesDraftOrderItem> MergeProductList(List<SalesDraftOrderItem> salesDraftOrderItems)
        {

            // Zero-count lines are removed before grouping. Null ActivityId or ExpenseTypeId
            // values group together. Two lines that differ only in Remark stay separate. The query
            // is deferred, so it is evaluated again for Count, for the foreach and for the final
            // Select.
            var salesDraftOrderItemGroups = salesDraftOrderItems.Where(x => x.Count != 0)
                .GroupBy(x =>
                new { x.ProductId, x.Unit, x.Batch, x.IsFree, x.ActivityId, x.ExpenseTypeId, x.Remark });
            // An empty input, or one where every Count is 0, leaves no groups and throws a
            // UserFriendlyException.
            if (salesDraftOrderItemGroups.Count() == 0)
            {
                throw new global::Volo.Abp.UserFriendlyException("货品列表不能为空");
            }
            foreach (var salesDraftOrderItemGroup in salesDraftOrderItemGroups)
            {
                // Every line in a group must have the first line's Price. Lines priced 10 and 10.5
                // throw. OriPrice, Discount and the promotion fields are not compared; the first
                // line's values win.
                if (!salesDraftOrderItemGroup.All(x => x.Price == salesDraftOrderItemGroup.First().Price))
                {
                    throw new global::Volo.Abp.UserFriendlyException("同类型货品价格不相同");
                }
            }
          // Groups keep the order in which their keys first appear. Key fields come from the key,
          // Count is summed, Amount is set to 0, and the rest come from the first line. Properties
          // not listed, such as Code, PCSCount, CostPrice and Barcode, stay at their defaults.
          // Lines with counts 2 and 3 at price 5 merge into one line with Count 5, Price 5 and
          // Amount 0.
          return  salesDraftOrderItemGroups.Select(x => new SalesDraftOrderItem
            {
                ProductId = x.Key.ProductId,
                ProductName = x.First()?.ProductName,
                Batch = x.Key.Batch,
                Price = x.First().Price,
                OriPrice = x.First().OriPrice,
                Discount = x.First().Discount,
                Count = x.Sum(y => y.Count),
                Unit = x.Key.Unit,
                PackageType = x.First().PackageType,
                ClientProductCode = x.First().ClientProductCode,
                Amount = 0,
                WarehouseId = x.First().WarehouseId,
                WarehouseName = x.First().WarehouseName,
                IsFree = x.Key.IsFree,
                ExpenseTypeId = x.Key.ExpenseTypeId,
                ExpenseTypeName = x.First().ExpenseTypeName,
                Remark = x.Key.Remark,
                ActivityId = x.Key.ActivityId,
                PromotionAmount = x.First().PromotionAmount,
                PromotionDiscount = x.First().PromotionDiscount,
                PromotionPrice = x.First().PromotionPrice,
                BrandId = x.First().BrandId,
                BrandName = x.First().BrandName,
                ActivityAmount = x.First().ActivityAmount,
                RowIndex = x.First()?.RowIndex
            }).ToList();
        }
    }
}
