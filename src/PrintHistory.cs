using System;

namespace SaleManagement
{
    /// <summary>
    /// One print of a document: who printed it and when.
    /// </summary>
    public class PrintHistory
    {
        public Guid? PrinterId { get; set; }

        public string PrinterName { get; set; }

        public DateTime PrintTime { get; set; }
    }
}
