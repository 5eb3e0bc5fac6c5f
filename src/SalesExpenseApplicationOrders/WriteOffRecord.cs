namespace SaleManagement.SalesExpenseApplicationOrders
{
    /// <summary>
    /// One entry of an application order's write-off ledger, keyed by its source document code.
    /// </summary>
    public class WriteOffRecord
    {
        public string SourceCode { get; set; }

        public decimal? WriteOffAmount { get; set; }
    }
}
