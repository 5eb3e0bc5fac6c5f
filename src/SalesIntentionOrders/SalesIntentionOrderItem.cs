/*
 * Describes one product line of an intention order, with a quantity and backlog in the line's unit
 * and a parallel quantity and backlog in a base unit.
 */
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Aliyun.OTS.DataModel.Search;
using System;

namespace SaleManagement.SalesIntentionOrders
{
    public class SalesIntentionOrderItem
    {
        /// <summary>
        /// ProductId is the only field marked for the search index, as a keyword, so searches can
        /// match products by exact id.
        /// </summary>
        [SearchIndexSchema(FieldType.KEYWORD)]
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        public decimal Count { get; set; }
        public decimal Backlog { get; set; }
        public string BaseUnit { get; set; }
        public decimal BaseCount { get; set; }
        public decimal BaseBacklog { get; set; }


    }
}
