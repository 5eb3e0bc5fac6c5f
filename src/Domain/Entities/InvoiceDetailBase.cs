/*
 * Builds invoice-detail types on InvoiceDetailCommonBase. The base is abstract with a protected
 * constructor, so only ShortDto, Model and Flat can be instantiated; they add no members and only
 * chain to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class InvoiceDetailBase : InvoiceDetailCommonBase
    {
        protected InvoiceDetailBase() : base()
        {
        }
    }

    public class InvoiceDetailShortDto : InvoiceDetailBase
    {
        public InvoiceDetailShortDto() : base()
        {
        }
    }

    public class InvoiceDetailModel : InvoiceDetailBase
    {
        public InvoiceDetailModel() : base()
        {
        }
    }

    public class InvoiceDetailFlat : InvoiceDetailBase
    {
        public InvoiceDetailFlat() : base()
        {
        }
    }
}
