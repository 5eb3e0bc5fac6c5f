using System.Collections.Generic;

namespace SaleManagement.SalesOrders
{
     /// <summary>
     /// Holds a batch read outcome. SalesOrders has no initializer, so it stays null until the
     /// caller assigns a list; check it before enumerating.
     /// </summary>
     public class SalesOrderBatchReadResult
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
        //     success rows entry
        /// </summary>
        public List<SalesOrder> SalesOrders { get; set; }

    }
}
