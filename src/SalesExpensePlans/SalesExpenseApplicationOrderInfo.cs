/*
 * Carries one sales expense application order's code, amounts, write-off method, order type and
 * accounting period; each amount and enum is nullable, so a missing value stays null.
 */
using SaleManagement.SalesExpenseApplicationOrders;

namespace SaleManagement.SalesExpensePlans
{
    public class SalesExpenseApplicationOrderInfo
    {
        public string Code { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? WriteOffTotal { get; set; }
        public decimal? WriteOffBalance { get; set; }

        public ApplicationWriteOffMethod? WriteOffMethod { get; set; }

        public ApplicationOrderType? OrderType { get; set; }
        public string AccountingPeriod { get; set; }
    }
}
