using System;

namespace SaleManagement
{
    /// <summary>
    /// One status change of a document: the status entered, by whom, when, and an optional remark.
    /// </summary>
    public class BaseStatusHistory<TStatus>
    {
        public TStatus Status { get; set; }

        public Guid? CreatedBy { get; set; }

        public DateTime? CreatedAt { get; set; }

        public string Remark { get; set; }
    }
}
