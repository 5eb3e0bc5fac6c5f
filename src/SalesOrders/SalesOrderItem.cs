/*
 * Holds one sales-order line with product, price, quantity, warehouse, promotion and cost data,
 * several of its properties tagged with a search-index field type, plus static helpers that work
 * on lists of lines. Two helpers compare an earlier list with a current one by summing Count per
 * product, unit and batch: one returns the increases and decreases, the other only says whether
 * the totals match. CheckWarehouseUnique tests that all lines share one warehouse.
 * MergeProductList collapses lines that agree on eight fields into one, rejecting empty results
 * and mixed prices. The helpers build new lines and leave the lists passed in unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ProductManagement.Products;
using Aliyun.OTS.DataModel.Search;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Volo.Abp;

namespace SaleManagement.SalesOrders
{
    public class SalesOrderItem
    {
        /// <summary>
        /// Properties carrying this attribute are tagged with a search-index field type, KEYWORD
        /// for ids and names and BOOLEAN for IsFree; untagged properties such as Price and Count
        /// carry no such tag.
        /// </summary>
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public Guid ProductId { get; set; }
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public String ProductName { get; set; }
        public decimal Price { get; set; }//单价(含税单价)

        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public Guid? CostPriceLogId { get; set; } //提交审核时选择扣率模式使用的成本价记录ID
        public decimal Count { get; set; }//数量

        public string Unit { get; set; }//货品单位

        public decimal? PCSCount { get; set; }//实际箱数
        public ProductPackageType PackageType { get; set; }//包装方式
        public string ClientProductCode { get; set; } 
        /// <summary>
        /// Not derived from Price and Count in this class; MergeProductList sets it to 0 on every
        /// merged line.
        /// </summary>
        public decimal Amount { get; set; }//金额
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public Guid WarehouseId { get; set; }//仓库
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public String WarehouseName { get; set; }//仓库
        [SearchIndexSchemaAttribute(FieldType.BOOLEAN)]
        public bool IsFree { get; set; }//是否赠品
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public Guid? ExpenseTypeId { get; set; }//费用类型
        public string ExpenseTypeName { get; set; }//费用类型
        public string Batch { get; set; }//生产批号
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public string Remark { get; set; }//备注

        public decimal? PromotionPrice { get; set; }//优惠后单价
        public decimal? PromotionAmount { get; set; }//优惠后金额
        public decimal? PromotionDiscount { get; set; }//优惠率

        public decimal? ActivityAmount { get; set; }//活动总金额
        public int? ActivityCount { get; set; }//活动总数量
        public Guid? ActivityId { get; set; }//活动ID(订单原始Item)

        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public Guid? BrandId { get; set; }//品牌ID
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public String BrandName { get; set; }//品牌名称

        #region 查询数据填充
        /// <summary>
        /// MergeProductList copies OriPrice and Discount from the first row of each group rather
        /// than combining them.
        /// </summary>
        public decimal OriPrice { get; set; }//原单价
        public decimal? Discount { get; set; }//原来单项折扣


        public string Code { get; set; }//商品编码
        public decimal? BCPrice { get; set; } //基础装卸价
        public string Barcode { get; set; }
        public string BoxBarcode { get; set; }
        public int? Expired { get; set; }//保质期
        public string ProductTypeName { get; set; }//货品类型
        [SearchIndexSchemaAttribute(FieldType.KEYWORD)]
        public string ProductCategoryName { get; set; }//货品类型
        public decimal? Size { get; set; }//规格
        public ProductLevel? Level { get; set; } //货品档次

        public decimal? PurchasePrice { get; set; }
        #endregion 查询数据填充

        #region 成本价相关
        /// <summary>
        /// MergeProductList sets CostAmount to CostPrice times the summed Count, so it stays null
        /// when CostPrice is null.
        /// </summary>
        public decimal? CostPrice { get; set; }//成本价
        public decimal? CostAmount { get; set; }//成本金额
        #endregion

        #region 计算属性
        public decimal? GrossProfit { get; set; }//毛利
        public decimal? GrossProfitRatio { get; set; }//毛利率
        #endregion

        /// <summary>
        /// MergeProductList keeps the RowIndex of the first row in each group.
        /// </summary>
        public Int32? RowIndex { get; set; }

        /// <summary>
        /// Returns two lists of new lines keyed by product, unit and batch: the first holds
        /// quantity present now beyond the original, the second holds quantity the original had
        /// beyond now. Rows with the same key are summed before comparing, so splitting or joining
        /// rows without changing totals yields no difference.
        /// </summary>
        public static (List<SalesOrderItem>, List<SalesOrderItem>) GetDiffOrderItemList(List<SalesOrderItem> originList,List<SalesOrderItem> nowList)
        {
            List<SalesOrderItem> diffList = new List<SalesOrderItem>();//现数量多于原数量的差异
            List<SalesOrderItem> diffList2 = new List<SalesOrderItem>();//原数量多于现数量的差异
            // A null or empty originList becomes an empty map, so every current key counts as a
            // pure increase; nowList gets no such check and must not be null.
            var originDic = originList.IsNullOrEmpty()?new Dictionary<(Guid productId, string unit, string batch), decimal>(): originList.GroupBy(x => (productId: x.ProductId, unit: x.Unit, batch: x.Batch))
                .ToDictionary(g => g.Key, g => g.Sum(s=>s.Count));
            var nowDic = nowList.GroupBy(x => (productId: x.ProductId, unit: x.Unit, batch: x.Batch))
               .ToDictionary(g => g.Key, g => g.Sum(s => s.Count));
            //同一货品（ID、单位、批次）现-原相减，大于0入diffList，小于0入diffList2
            foreach (var kv in originDic.FullOuterJoin(nowDic, a => a.Key, b => b.Key, (a, b, key) => Tuple.Create(
                 a.Equals(default(KeyValuePair<(Guid productId, string unit, string batch), decimal>)) ? new KeyValuePair<(Guid productId, string unit, string batch), decimal>(key, decimal.Zero) : a,
                 b.Equals(default(KeyValuePair<(Guid productId, string unit, string batch), decimal>)) ? new KeyValuePair<(Guid productId, string unit, string batch), decimal>(key, decimal.Zero) : b)))
            {
                // The join lambda replaces a missing side with a zero count under the shared key,
                // so both items carry the same key and count is now minus original. Example:
                // original rows of 3 and 2 for one key against 8 now gives 3 in diffList; against
                // 4 now gives -1, stored as Count 1 in diffList2; equal totals add nothing.
                var count = kv.Item2.Value - kv.Item1.Value;
                // Name and warehouse come from the first current row with the same ProductId,
                // matched on product only, so with several units, batches or warehouses for one
                // product the first such row supplies them.
                if (count > decimal.Zero)
                {
                    //diffList等于now的扣减origin，仓库等信息当前行的即可
                    diffList.Add(new SalesOrderItem
                    {
                        ProductId = kv.Item2.Key.productId,
                        ProductName=nowList.First(x=>x.ProductId==kv.Item2.Key.productId).ProductName,
                        Unit=kv.Item2.Key.unit,
                        Batch=kv.Item2.Key.batch,
                        Count=count,
                        WarehouseId=nowList.First(x=>x.ProductId==kv.Item2.Key.productId).WarehouseId,
                        WarehouseName=nowList.First(x=>x.ProductId==kv.Item2.Key.productId).WarehouseName
                    });
                }
                // Name and warehouse are read from the first original row with the same ProductId,
                // and Count is negated so the stored quantity is positive.
                if (count < decimal.Zero)
                {
                    //diffList2等于origin的扣减now,仓库等信息当前行的即可
                    diffList2.Add(new SalesOrderItem
                    {
                        ProductId = kv.Item1.Key.productId,
                        ProductName = originList.First(x => x.ProductId == kv.Item2.Key.productId).ProductName,
                        Unit = kv.Item1.Key.unit,
                        Batch = kv.Item1.Key.batch,
                        Count = -count,
                        WarehouseId = originList.First(x => x.ProductId == kv.Item2.Key.productId).WarehouseId,
                        WarehouseName = originList.First(x => x.ProductId == kv.Item2.Key.productId).WarehouseName
                    });
                }
            }
            // Either list may be empty when nothing changed in that direction.
            return (diffList,diffList2);
        }

        /// <summary>
        /// 校验2个list中数量是否相同
        /// true:相同;false:不同
        /// </summary>
        /// <param name="originList"></param>
        /// <param name="nowList"></param>
        /// <returns></returns>
        public static bool CompareList(List<SalesOrderItem> originList, List<SalesOrderItem> nowList)
        {
            // Both lists are summed per product, unit and batch first, so row splits do not
            // matter: rows of 2 and 3 against one row of 5 for the same key compare equal. Neither
            // list may be null.
            var originDic = originList.GroupBy(x => (productId: x.ProductId, unit: x.Unit, batch: x.Batch))
                .ToDictionary(g => g.Key, g => g.Sum(s => s.Count));
            var nowDic = nowList.GroupBy(x => (productId: x.ProductId, unit: x.Unit, batch: x.Batch))
               .ToDictionary(g => g.Key, g => g.Sum(s => s.Count));
            if (originDic == null && nowDic == null)
            {
                return true;
            }
            if (originDic == null || nowDic == null)
            {
                return false;
            }
            // Equal key counts plus every original key being present means the key sets are
            // identical, so only the totals remain to compare.
            if (originDic.Count != nowDic.Count)
            {
                return false;
            }

            var originKeys = originDic.Select(x => x.Key);
            var nowKeys = nowDic.Select(x => x.Key);
            if (!originKeys.All(x => nowKeys.Contains(x)))
            {
                return false;
            }
            // The lookup cannot miss here because the key check above passed.
            foreach (var item in originDic)
            {
                if (nowDic[item.Key] != item.Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 校验list中仓库是否相同
        /// true:相同;false:不同
        /// </summary>
        /// <param name="salesOrderItems"></param>
        /// <returns></returns>
        public static bool CheckWarehouseUnique(List<SalesOrderItem> salesOrderItems)
        {
            // An empty list has no distinct warehouses and returns true; a null list is not
            // handled.
            if (salesOrderItems.Select(x => x.WarehouseId)
                    .Distinct().Count() > 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询产品列表。合并相同的产品（仓库、货品、单位、批次、是否赠品、活动、费用类型、备注相同的合并）删除数量为0的产品
        /// </summary>
        /// <param name="salesOrderItems"></param>
        /// <returns></returns>
        /// <exception cref="UserFriendlyException"></exception>
        public static List<SalesOrderItem> MergeProductList(List<SalesOrderItem> salesOrderItems)
        {
            //明细按照仓库+货品+单位+批次+是否赠品+活动+费用类型+备注分组
            var salesOrderItemGroups = salesOrderItems.Where(x=>x.Count!=decimal.Zero).GroupBy(x => new { x.WarehouseId, x.ProductId, x.Unit, x.Batch, x.IsFree, x.ActivityId, x.ExpenseTypeId,x.Remark });
            // Rows with Count zero are dropped before grouping, while negative counts stay. Lines
            // that differ in any of the eight key fields, even only in Remark, stay separate. If
            // nothing remains, a user-facing error is thrown.
            if (salesOrderItemGroups.Count() == 0)
            {
                throw new UserFriendlyException($"销售单的货品列表不能为空");
            }
            //明细税前销售单价 不同则报错对应productName商品存在不同单价
            foreach (var salesOrderItemGroup in salesOrderItemGroups)
            {
                // Every row in a group must match the first row's Price, else the merge stops with
                // an error; other values such as OriPrice, promotion fields and CostPrice are
                // taken from the first row unchecked. Example result: rows of 2 and 3 with
                // CostPrice 10 merge into Count 5 and CostAmount 50, with Amount left 0.
                if (!salesOrderItemGroup.All(x => x.Price == salesOrderItemGroup.First().Price))
                {
                    throw new UserFriendlyException($"同类型货品价格不相同！");
                }
            }
            //转录到merge中
            return salesOrderItemGroups.Select(x => new SalesOrderItem
            {
                ProductId = x.Key.ProductId,
                ProductName = x.First()?.ProductName,
                Batch = x.Key.Batch,
                Price = x.First().Price,
                OriPrice = x.First().OriPrice,//填充
                Discount = x.First().Discount,//填充
                CostPriceLogId = x.First().CostPriceLogId,
                CostPrice = x.First().CostPrice,
                CostAmount = x.First().CostPrice * x.Sum(y => y.Count),
                Count = x.Sum(y => y.Count),
                Unit = x.Key.Unit,
                PackageType = x.First().PackageType,//明细参考
                ClientProductCode = x.First().ClientProductCode,//明细参考
                Amount = 0,//保存有保存函数逻辑计算
                WarehouseId = x.First().WarehouseId,
                WarehouseName = x.First().WarehouseName,
                IsFree = x.Key.IsFree,
                ExpenseTypeId = x.Key.ExpenseTypeId,
                ExpenseTypeName = x.First().ExpenseTypeName,//明细参考
                Remark = x.Key.Remark,
                ActivityId = x.Key.ActivityId,//填充
                PromotionAmount = x.First().PromotionAmount,//填充
                PromotionDiscount = x.First().PromotionDiscount,//填充
                PromotionPrice = x.First().PromotionPrice,//填充
                BrandId = x.First().BrandId,
                BrandName = x.First().BrandName,
                ActivityAmount = x.First().ActivityAmount,
                RowIndex = x.First()?.RowIndex,
            }).ToList();
        }
    }
}
