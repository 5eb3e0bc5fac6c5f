/*
 * Carries one sales expense order's code, total amount, write-off method, order type and
 * accounting period, with nullable amount and enums.
 */
using SaleManagement.SalesExpenseOrders;

namespace SaleManagement.SalesExpensePlans
{
    public class SalesExpenseOrderInfo
    {
        public string Code { get; set; }
        public decimal? TotalAmount { get; set; }
        public ExpenseWriteOffMethod? WriteOffMethod { get; set; }
        public ExpenseOrderType? OrderType { get; set; }
        public string AccountingPeriod { get; set; }
    }
}
