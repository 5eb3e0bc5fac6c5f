namespace SaleManagement.SalesOrders.Constants
{
    /// <summary>
    /// A sales order status as stored: its numeric code (cast to SOStatus) and its State string.
    /// </summary>
    public class SOStatusValue
    {
        /// <summary>
        /// A new order awaits confirmation.
        /// </summary>
        public static readonly SOStatusValue New = new SOStatusValue((int)SOStatus.Order_To_Confirm, "New");

        public int Code { get; }

        public string State { get; }

        private SOStatusValue(int code, string state)
        {
            Code = code;
            State = state;
        }
    }
}
