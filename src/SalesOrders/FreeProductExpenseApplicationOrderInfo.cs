/*
 * Groups data about a free-product expense application order: its code, total cost, Guid expense
 * type and name, and a difference-item flag.
 */
using System;

namespace SaleManagement.SalesOrders
{
    public class FreeProductExpenseApplicationOrderInfo
    {
        public string FreeProductExpenseApplicationOrderCode { get; set; }
        public decimal TotalCost { get; set; }
        public Guid ExpenseTypeId { get; set; }
        public string ExpenseTypeName { get; set; }
        public bool CreatedForDifferenceItem { get; set; }
    }
}
