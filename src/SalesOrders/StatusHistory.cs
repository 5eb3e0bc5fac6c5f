/*
 * Records one status entry of a sales order: the status, who set it and when, the state, and
 * related document codes. Only the status, its name and the creator are marked for search
 * indexing.
 */
using System;
using System.Collections.Generic;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using Aliyun.OTS.DataModel.Search;

namespace SaleManagement.SalesOrders
{
    public class StatusHistory
    {
        /// <summary>
        /// The enum is indexed as a LONG, so searches match on its numeric value and not on its
        /// name, which is indexed separately as a keyword.
        /// </summary>
        [SearchIndexSchema(FieldType.LONG)]
        public SOStatus Status { get; set; }

        [SearchIndexSchema(FieldType.KEYWORD)]
        public string StatusName { get; set; }

        [SearchIndexSchema(FieldType.KEYWORD)]
        public string CreatedBy { get; set; }

        public DateTime CreatedAt { get; set; }
        public string State { get; set; }

        public List<string> DocumentCodes { get; set; }
    }
}
