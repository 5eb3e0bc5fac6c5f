using System.Collections.Generic;

namespace SaleManagement.SalesOrders
{
    /// <summary>
    /// Holds a batch write outcome. The two failure lists are separate and start null; nothing in
    /// this class keeps them the same length or in matching order.
    /// </summary>
    public class SalesOrderBatchWriteResult
    {
        // Summary:
        //     Succeed rows count
        public int SucceedRows { get; set; }

        /// <summary>
        /// Summary:
        //     Failed rows count
        /// </summary>
        public int FailedRows { get; set; }

        /// <summary>
        /// Summary:
        //     有问题的业务单据编号
        /// </summary>
        public List<string> FailedSalesOrderCodes { get; set; }

        /// <summary>
        /// Summary:
        //     ProblemReason
        /// </summary>
        public List<string> FailedErrDetails { get; set; }

    }
}
